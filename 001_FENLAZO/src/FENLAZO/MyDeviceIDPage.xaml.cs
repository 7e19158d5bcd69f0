/*
 * Builds the page's XAML layout, then binds it to a new MyDeviceIDViewModel instance.
 */
using FENLAZO.I18N;

namespace FENLAZO;

public partial class MyDeviceIDPage : ContentPage
{
	public MyDeviceIDPage()
	{
		InitializeComponent();
		this.BindingContext = new MyDeviceIDViewModel();
	}
}
