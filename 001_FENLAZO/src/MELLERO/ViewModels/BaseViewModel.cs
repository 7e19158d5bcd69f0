/*
 * Base for the view models, raising PropertyChanged so that WPF bindings refresh when a setter
 * calls OnPropertyChanged.
 */
using MELLERO.Annotations;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MELLERO.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        { 
            // With no subscribers the event is null and nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
