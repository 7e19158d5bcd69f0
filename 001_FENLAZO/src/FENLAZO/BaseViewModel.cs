/*
 * Base class for view models, giving them settable navigation and page references and
 * property-change notifications for data binding.
 */
using System.ComponentModel;

namespace FENLAZO;

public abstract class BaseViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Recomputed on every read through GetInstance, and nothing raises PropertyChanged for it.
    /// </summary>
    public bool IsPatient => MobileShared.UserManager.GetInstance().IsPatient;
    public Microsoft.Maui.Controls.INavigation? Navigation { get; set; }
    public Microsoft.Maui.Controls.Page? CurrentPage { get; set; }


    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
