using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using LeakBuster.Common.Log;
using ReactiveUI;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// A reactive view model. StartAsyncOperation runs work off the calling thread and reports the
    /// outcome (the exception, or null) back on the calling thread's context where it has one; the
    /// form without an exception argument logs a failure and then completes.
    /// </summary>
    public abstract class WpfViewModel<T> : ReactiveObject where T : WpfViewModel<T>
    {
        protected void RaisePropertyChanged<TProperty>(Expression<Func<TProperty>> property)
        {
            var member = property.Body as MemberExpression;
            RaisePropertyChanged(member != null ? member.Member.Name : null);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            IReactiveObjectExtensions.RaisePropertyChanged(this, propertyName);
        }

        protected void StartAsyncOperation(Action operation, Action completed)
        {
            StartAsyncOperation(operation, error =>
            {
                if (error != null)
                {
                    LogProvider.Log.Error(this, error);
                }

                completed();
            });
        }

        protected void StartAsyncOperation(Action operation, Action<Exception> completed)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                Exception error = null;
                try
                {
                    operation();
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                if (context != null)
                {
                    context.Send(_ => completed(error), null);
                }
                else
                {
                    completed(error);
                }
            });
        }
    }
}
