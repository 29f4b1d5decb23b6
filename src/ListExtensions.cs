using System.Collections.Generic;

public static class ListExtensions
{
    /// <summary>
    /// The last item of the list.
    /// </summary>
    public static T GetLast<T>(this List<T> list)
    {
        return list[list.Count - 1];
    }
}
