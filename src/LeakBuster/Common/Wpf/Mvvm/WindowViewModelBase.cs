using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LeakBuster.Common.Wpf.Validation;
using ReactiveUI;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// The view model of a dialog window: configured by the request that opens it, raising
    /// Initialized when ready and Closed to close its window, validated by the rules its type adds
    /// to Rules (each rule is applied again when its property changes). Dispose drops the window's
    /// handlers.
    /// </summary>
    public abstract class WindowViewModelBase<T> : WpfViewModel<T>, IWindowViewModelBase, INotifyDataErrorInfo, IDisposable where T : WindowViewModelBase<T>
    {
        protected static readonly List<DelegateRule<T>> Rules = new List<DelegateRule<T>>();

        private readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        private bool isValidating;

        protected WindowViewModelBase()
        {
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName != null && Rules.Any(r => r.PropertyName == args.PropertyName))
                {
                    ApplyRules(args.PropertyName);
                }
            };
        }

        public event EventHandler Initialized;

        public event EventHandler Closed;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors
        {
            get { return errors.Count > 0; }
        }

        public bool IsValidating
        {
            get { return isValidating; }
            private set { this.RaiseAndSetIfChanged(ref isValidating, value); }
        }

        public virtual void Configure(object parameter)
        {
        }

        public virtual bool OnClosing()
        {
            return true;
        }

        public virtual void Dispose()
        {
            Initialized = null;
            Closed = null;
        }

        public IEnumerable GetErrors(string propertyName)
        {
            List<string> list;
            return propertyName != null && errors.TryGetValue(propertyName, out list) ? list : Enumerable.Empty<string>();
        }

        protected void OnInitialized()
        {
            Initialized?.Invoke(this, EventArgs.Empty);
        }

        protected void OnClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected void ApplyRules()
        {
            foreach (var propertyName in Rules.Select(r => r.PropertyName).Distinct().ToList())
            {
                ApplyRules(propertyName);
            }
        }

        private void ApplyRules(string propertyName)
        {
            IsValidating = true;
            var hadErrors = HasErrors;
            var failed = Rules.Where(r => r.PropertyName == propertyName && !r.Apply((T)this)).Select(r => r.Error.ToString()).ToList();
            if (failed.Count > 0)
            {
                errors[propertyName] = failed;
            }
            else
            {
                errors.Remove(propertyName);
            }

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            if (hadErrors != HasErrors)
            {
                RaisePropertyChanged(nameof(HasErrors));
            }

            IsValidating = false;
        }
    }
}
