/*
 * Keeps a key-value cache that holds at most maxCapacity entries and evicts the oldest-added key
 * first. The dictionary answers lookups, while orderedKeys records insertion order. Add and Clear
 * change both collections together so they stay in step, and Count reads the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.HopliteHero.Scripts.System {
	public class ObjectCache<K,V> {
	
		private	readonly Dictionary<K, V> dictionary;
		private readonly List<K> orderedKeys;
		private int maxCapacity;
		
		public ObjectCache(int startingCapacity, int maxCapacity	){
			if(maxCapacity < startingCapacity){
				throw new ArgumentException("startingCapacity cannot exceed maxCapacity");
			}
			dictionary = new Dictionary<K,V> (startingCapacity);
			orderedKeys = new List<K>(startingCapacity);
			this.maxCapacity = maxCapacity;
		}
		
		
		public void Add(K key, V value){
			// Evicts before adding. Adding a key that already exists throws from Dictionary.Add
			// and evicts nothing.
			if(dictionary.Count == maxCapacity && !dictionary.ContainsKey(key)){
				// The oldest entry sits at index 0. With maxCapacity 2, adding A and then B and
				// then C removes A, which leaves B and C.
				K removeThisKey = orderedKeys[0];
				orderedKeys.RemoveAt(0);
				dictionary.Remove(removeThisKey);
			}
			dictionary.Add(key,value);
			orderedKeys.Add(key);
		}

		public V Get(K key){
			V value;
			// A missing key leaves value at default(V), such as null or 0, so Get returns that
			// instead of throwing.
			dictionary.TryGetValue(key, out value);
			return value;
		}

		public bool ContainsKey(K key){
			if (key == null) {
				return false;
			}
			return dictionary.ContainsKey (key);
		}
		
		public void Clear(){
			dictionary.Clear();
			orderedKeys.Clear();
		}

        public int Count
        {
            get
            {
                return dictionary.Count;
            }
        }

        
	}
}
