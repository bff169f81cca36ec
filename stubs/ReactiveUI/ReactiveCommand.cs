// Stand-in for the non-generic ReactiveCommand of the older ReactiveUI, used by the program as a
// property type and through ReactiveCommand.Create, where it was the base of every command. The
// served ReactiveUI has only a static factory by that name (namespace ReactiveUI), so this class
// stands in the global namespace, where name lookup finds it first. It is a ReactiveCommand<Unit,
// Unit> of the served package (with System.Reactive's Unit, which the program names), so it also
// fits properties of that type; as an ICommand (what a view binds) it hands on to the command it
// wraps, parameter and can-execute included. Create<TParam>(Action<TParam>) gives a
// ReactiveCommand<TParam>, a served ReactiveCommand<TParam, Unit> that also converts to this class.
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Input;

public class ReactiveCommand : ReactiveUI.ReactiveCommand<Unit, Unit>, ICommand
{
    private readonly ICommand inner;

    internal ReactiveCommand(ICommand inner)
        : base(_ => Observable.Defer(() =>
        {
            inner.Execute(null);
            return Observable.Return(Unit.Default);
        }), null, null)
    {
        this.inner = inner;
    }

    event EventHandler ICommand.CanExecuteChanged
    {
        add { inner.CanExecuteChanged += value; }
        remove { inner.CanExecuteChanged -= value; }
    }

    public static ReactiveCommand Create(Action execute)
    {
        return new ReactiveCommand(ReactiveUI.ReactiveCommand.Create(execute));
    }

    public static ReactiveCommand Create(Action execute, IObservable<bool> canExecute)
    {
        return new ReactiveCommand(ReactiveUI.ReactiveCommand.Create(execute, canExecute));
    }

    public static ReactiveCommand Create<TResult>(Func<TResult> execute)
    {
        return new ReactiveCommand(ReactiveUI.ReactiveCommand.Create(execute));
    }

    public static ReactiveCommand<TParam> Create<TParam>(Action<TParam> execute)
    {
        return new ReactiveCommand<TParam>(execute, null);
    }

    public static ReactiveCommand<TParam> Create<TParam>(Action<TParam> execute, IObservable<bool> canExecute)
    {
        return new ReactiveCommand<TParam>(execute, canExecute);
    }

    bool ICommand.CanExecute(object parameter)
    {
        return inner.CanExecute(parameter);
    }

    void ICommand.Execute(object parameter)
    {
        inner.Execute(parameter);
    }
}

public class ReactiveCommand<TParam> : ReactiveUI.ReactiveCommand<TParam, Unit>
{
    internal ReactiveCommand(Action<TParam> execute, IObservable<bool> canExecute)
        : base(p => Observable.Defer(() =>
        {
            execute(p);
            return Observable.Return(Unit.Default);
        }), canExecute, null)
    {
    }

    public static implicit operator ReactiveCommand(ReactiveCommand<TParam> command)
    {
        return new ReactiveCommand(command);
    }
}
