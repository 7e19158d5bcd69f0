/*
 * Wraps a parameterless Action as an ICommand for binding: the parameter is ignored, and
 * CanExecute returns the value fixed at construction.
 */
using System;
using System.Windows.Input;

namespace MobileShared
{
    public class CommandHandler : ICommand
    {
        private Action _action;
        private bool _canExecute;
        private Action<object> _parameterAction;

        public CommandHandler(Action action, bool canExecute)
        {
            this._action = action;
            this._canExecute = canExecute;
        }

        /// <summary>
        /// For actions that take the command parameter (the desktop program's view models).
        /// </summary>
        public CommandHandler(Action<object> action, bool canExecute)
        {
            this._parameterAction = action;
            this._canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (_parameterAction != null) { _parameterAction(parameter); return; }
            _action();
        }
    }
}
