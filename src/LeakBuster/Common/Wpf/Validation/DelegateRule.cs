using System;
using LeakBuster.Common.Resources;

namespace LeakBuster.Common.Wpf.Validation
{
    /// <summary>
    /// A validation rule on one property of a view model: it holds when the delegate answers true,
    /// else the view model shows its error text.
    /// </summary>
    public class DelegateRule<T>
    {
        private readonly Func<T, bool> rule;

        public DelegateRule(string propertyName, ILocalizableString error, Func<T, bool> rule)
        {
            PropertyName = propertyName;
            Error = error;
            this.rule = rule;
        }

        public string PropertyName { get; private set; }

        public ILocalizableString Error { get; private set; }

        public bool Apply(T obj)
        {
            return rule(obj);
        }
    }
}
