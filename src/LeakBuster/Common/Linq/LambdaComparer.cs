using System;
using System.Collections.Generic;

namespace LeakBuster.Common.Linq
{
    /// <summary>
    /// An equality comparer given by a lambda. All items share one hash code, so the lambda alone
    /// decides equality.
    /// </summary>
    public class LambdaComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> comparer;

        public LambdaComparer(Func<T, T, bool> comparer)
        {
            this.comparer = comparer;
        }

        public bool Equals(T x, T y)
        {
            return comparer(x, y);
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }
    }
}
