/*
 * Keeps one service per type key in a static dictionary shared by all callers. Add replaces any
 * entry already under that type. Remove by instance deletes one key holding that object, even if
 * the object was registered under several types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class ServiceLocator
{
    private static Dictionary<Type, IService> serviceMapping = new Dictionary<Type, IService>();

    public static void Add<T>(IService service) where T : IService
    {
        serviceMapping[typeof(T)] = service;
    }

    public static T Get<T>() where T: IService
    {
        IService service = null;
        serviceMapping.TryGetValue(typeof(T), out service);
        return (T)service;
    }

    public static bool Remove<T>() where T:IService
    {
        return serviceMapping.Remove(typeof(T));
    }

    public static bool Remove(IService service)
    {
        if (serviceMapping.ContainsValue(service))
        {
            foreach(Type t in serviceMapping.Keys)
            {
                if (serviceMapping[t] == service)
                {
                    return serviceMapping.Remove(t);
                }
            }
        }
        return false;
    }
}
