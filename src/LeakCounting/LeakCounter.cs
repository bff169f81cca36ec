/*
 * Counts leaks whose importance passes a fixed filter, where the All filter accepts every
 * importance. Add and AddCount change Count only for matching importances, and Reset sets it back
 * to zero. Count raises change notification through SetProperty.
 */
using LeakBuster.Models;
using LeakBuster.ViewModels;
using Prism.Mvvm;

namespace LeakCounting
{
    class LeakCounter : BindableBase
    {
        LeakImportanceFilter _filter;
        int _count;

        public LeakCounter(LeakImportanceFilter filter)
        {
            Filter = filter;
        }

        public LeakImportanceFilter Filter
        {
            get { return _filter; }
            private set { _filter = value; }
        }

        public int Count
        {
            get { return _count; }
            private set { SetProperty(ref _count, value); }
        }

        public void Reset()
        {
            Count = 0;
        }

        public void Add(LeakImportance importance)
        {
            if (!Matches(importance))
            {
                return;
            }
            Count++;
        }

        /// <summary>
        /// The amount is added as given, so a negative amount lowers the count.
        /// </summary>
        public void AddCount(LeakImportance importance, int amount)
        {
            if (!Matches(importance))
            {
                return;
            }
            Count += amount;
        }

        public bool Matches(LeakImportance importance)
        {
            // Each filter other than All matches only its same-named importance, with
            // SomewhatImportant paired to LeakImportance.SomeWhatImportant; a filter value outside
            // these five matches nothing.
            if (Filter != LeakImportanceFilter.All)
            {
                return (Filter == LeakImportanceFilter.Critical && importance == LeakImportance.Critical)
                    || (Filter == LeakImportanceFilter.Important && importance == LeakImportance.Important) ||
                    (Filter == LeakImportanceFilter.NeedsAttention && importance == LeakImportance.NeedsAttention) ||
                    (Filter == LeakImportanceFilter.SomewhatImportant && importance == LeakImportance.SomeWhatImportant) ||
                    (Filter == LeakImportanceFilter.VeryImportant && importance == LeakImportance.VeryImportant);
            }
            return true;
        }
    }
}
