/*
 * A XAML-backed content page whose IRefreshData implementation has an empty body.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FENLAZO
{
	public partial class ActivityPageEmpty : ContentPage, IRefreshData
	{
		public ActivityPageEmpty()
		{
			InitializeComponent();
		}

		public void RefreshData()
		{
		}
	}
}
