/*
 * Base class for view models. OnPropertyChanged raises PropertyChanged with the calling member's
 * name, filled in by CallerMemberName, and does nothing when no handler is subscribed.
 */
using FENLAZO.PC.Annotations;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FENLAZO.PC.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
