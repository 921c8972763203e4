/*
 * Wraps an execute delegate and an optional can-execute predicate as a WPF ICommand. The command
 * never hooks CommandManager, so bound controls re-query CanExecute only when a caller invokes
 * OnCanExecuteChanged after the predicate's inputs change.
 */
using System;
using System.Windows.Input;

namespace QuariNia.Wpf.Extensions.Base
{
    /// <summary>
    /// Command over an execute action and a can-execute function; CanExecuteChanged is raised
    /// only by OnCanExecuteChanged.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A null predicate leaves the command enabled for every parameter.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
