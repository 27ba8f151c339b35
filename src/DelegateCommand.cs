using System;
using System.Windows.Input;

namespace CustomBindingShell
{
    /// <summary>
    /// A command that is always executable and runs its action.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        Action _execute;

        public DelegateCommand(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
