/*
 * Extends the MAUI Label with a bindable Underline flag that defaults to false and binds one way.
 */
using Microsoft.Maui.Controls;

namespace FENLAZO
{
    public class ExtendedLabel : Label
    {
        /// <summary>
        /// Registering under nameof(Underline) ties bindings to the wrapper property below.
        /// </summary>
        public static readonly BindableProperty UnderlineProperty =
            BindableProperty.Create(nameof(Underline), typeof(bool), typeof(ExtendedLabel), false, BindingMode.OneWay, null, null, null, null, null);

        public bool Underline
        {
            get => (bool)GetValue(UnderlineProperty);
            set => SetValue(UnderlineProperty, value);
        }
    }
}
