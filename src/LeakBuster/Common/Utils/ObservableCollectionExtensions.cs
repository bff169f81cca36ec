using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LeakBuster.Common.Utils
{
    /// <summary>
    /// Adds a sequence to a bound collection, item by item.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
