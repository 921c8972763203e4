/*
 * Runs an action on each item in order, at once rather than lazily; an empty source does nothing.
 */
using System;
using System.Collections.Generic;

namespace QuariNia.CollectionExtensions
{
    public static class EnumerableExtensions
    {
        public static void ForEachExt<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
