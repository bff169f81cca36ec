/*
 * ICommand that passes Execute and CanExecute to delegates supplied at construction. Without a
 * predicate, CanExecute returns true. CanExecuteChanged subscriptions go straight to
 * CommandManager.RequerySuggested. As a result, RaiseCanExecuteChanged makes WPF requery every
 * command, not only this one.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace ZalvoTra.Models.Replayer;

public class RelayCommand : ICommand
{
	private readonly Action<object> _executed;

	private readonly Predicate<object> _validate;

	private ObservableCollection<byte> _treatAs;

	public event EventHandler CanExecuteChanged
	{
		add
		{
			CommandManager.RequerySuggested += value;
		}
		remove
		{
			CommandManager.RequerySuggested -= value;
		}
	}

	public RelayCommand(Action<object> execute)
		: this(execute, (Predicate<object>)null)
	{
	}

	public RelayCommand(Action<object> execute, Predicate<object> canExecute)
	{
		// A null execute delegate fails here at construction rather than later at Execute.
		_executed = execute ?? throw new ArgumentNullException("execute");
		_validate = canExecute;
	}

	/// <summary>
	/// This constructor leaves the execute delegate unset, so Execute on such an instance does nothing.
	/// </summary>
	public RelayCommand(ObservableCollection<byte> treatAs)
	{
		_treatAs = treatAs;
	}

	public bool CanExecute(object parameter)
	{
		if (_validate != null)
		{
			return _validate(parameter);
		}
		return true;
	}

	public void Execute(object parameter)
	{
		_executed?.Invoke(parameter);
	}

	public void RaiseCanExecuteChanged()
	{
		CommandManager.InvalidateRequerySuggested();
	}
}
