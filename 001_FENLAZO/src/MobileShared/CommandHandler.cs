/*
 * Wraps a parameterless Action as an ICommand for binding: the parameter is ignored, and
 * CanExecute returns the value fixed at construction.
 */
using System.Windows.Input;

namespace MobileShared
{
    public class CommandHandler : ICommand
    {
        private Action _action;
        private bool _canExecute;

        public CommandHandler(Action action, bool canExecute)
        {
            this._action = action;
            this._canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _action();
        }
    }
}
