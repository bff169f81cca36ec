// Stand-in for the non-generic ReactiveCommand of the older ReactiveUI, used by the program as a
// property type and through ReactiveCommand.Create. The served ReactiveUI has only a static
// factory by that name (namespace ReactiveUI), so this class stands in the global namespace, where
// name lookup finds it first. It is a ReactiveCommand<Unit, Unit> of the served package (with
// System.Reactive's Unit, which the program names), so it also fits properties of that type.
using System;
using System.Reactive;
using System.Reactive.Linq;

public class ReactiveCommand : ReactiveUI.ReactiveCommand<Unit, Unit>
{
    private ReactiveCommand(Action execute, IObservable<bool> canExecute)
        : base(_ => Observable.Defer(() =>
        {
            execute();
            return Observable.Return(Unit.Default);
        }), canExecute, null)
    {
    }

    public static ReactiveCommand Create(Action execute)
    {
        return new ReactiveCommand(execute, null);
    }

    public static ReactiveCommand Create(Action execute, IObservable<bool> canExecute)
    {
        return new ReactiveCommand(execute, canExecute);
    }

    public static ReactiveUI.ReactiveCommand<TParam, Unit> Create<TParam>(Action<TParam> execute)
    {
        return ReactiveUI.ReactiveCommand.Create<TParam, Unit>(p =>
        {
            execute(p);
            return Unit.Default;
        });
    }

    public static ReactiveUI.ReactiveCommand<TParam, Unit> Create<TParam>(Action<TParam> execute, IObservable<bool> canExecute)
    {
        return ReactiveUI.ReactiveCommand.Create<TParam, Unit>(p =>
        {
            execute(p);
            return Unit.Default;
        }, canExecute);
    }

    public static ReactiveCommand Create<TResult>(Func<TResult> execute)
    {
        return new ReactiveCommand(() => execute(), null);
    }
}
