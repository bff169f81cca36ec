// Stand-in for ReactiveList<T> of the older ReactiveUI (the served version has no such type),
// written from the calls the program makes: a change-notifying list built empty, from a sequence
// or by a collection initializer, with AddRange.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ReactiveUI
{
    public class ReactiveList<T> : ObservableCollection<T>
    {
        public ReactiveList()
        {
        }

        public ReactiveList(IEnumerable<T> items)
            : base(items)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
