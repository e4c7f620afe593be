/*
 * An ICommand that runs the action it was built with, passing the command parameter; it can
 * always execute.
 */
using System;
using System.Windows.Input;

namespace rentaDor.Helpers
{
    public class Command : ICommand
    {
        private readonly Action<object> _execute;

        public Command(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
