using System;
using System.Collections.Generic;
using System.Linq;

namespace LeakBuster.Common.Linq
{
    /// <summary>
    /// Sequence helpers the framework's Linq lacks.
    /// </summary>
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            var index = 0;
            foreach (var item in source)
            {
                if (predicate(item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static TResult MaxOrDefault<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            var values = source.Select(selector).ToList();
            return values.Count == 0 ? default(TResult) : values.Max();
        }
    }
}
