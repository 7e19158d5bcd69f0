/*
 * Hosts the side menu and the current detail page in a master-detail layout. The constructor picks
 * the first detail page from the shared patient flag and subscribes to taps on the menu's list.
 * Each tap builds a fresh instance of the tapped entry's page type inside a new navigation page
 * and closes the menu. SwitchCulture sets the default cultures for new threads and restarts at the
 * login page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileShared;
using MobileShared.ViewModels;
using System.Globalization;

namespace FENLAZO
{
	public partial class MyFenlazoPage : MasterDetailPage
	{
		public MyFenlazoPage()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, true);
			MasterBehavior = MasterBehavior.SplitOnLandscape;
			masterPage.ListView.ItemTapped += OnItemSelected;
			masterPage.BackgroundColor = Color.FromRgb(62, 56, 77);
			BackgroundColor = Color.FromRgb(62, 56, 77);

			if(UserManager.GetInstance().IsPatient)
			{
				masterPage.Title = FENLAZO.I18N.AppResources.myDataPageTitle;
				Detail = new NavigationPage(new MyDataPage());
				if(Device.RuntimePlatform == Device.iOS)
				{
					Detail.SetValue(NavigationPage.BarTextColorProperty, Color.White);
					masterPage.IconImageSource = ImageSource.FromFile("mydata.png");
				}
			} else
			{
				masterPage.Title = FENLAZO.I18N.AppResources.sharingPageTitle;
				Detail = new NavigationPage(new SharingPage());
				if(Device.RuntimePlatform == Device.iOS)
				{
					Detail.SetValue(NavigationPage.BarTextColorProperty, Color.White);
					masterPage.IconImageSource = ImageSource.FromFile("sharing.png");
				}
			}
		}
		void OnItemSelected(object sender, ItemTappedEventArgs e)
		{
			MasterPageItem selectedItem = e.Item as MasterPageItem;
			Title = selectedItem.Title;

			if (selectedItem != null)
			{
				// Activator needs the target type to have a public parameterless constructor. A
				// new page is made on every tap, so page state does not carry over between
				// entries.
				var newDetailPage = new NavigationPage(Activator.CreateInstance(selectedItem.TargetType) as Page);
				if (App.HasDynamicIsland)
                {
					newDetailPage.Padding = new Thickness(0, 0, 0, 59);
				}
				Detail = newDetailPage;
				masterPage.Title = selectedItem.Title;
				if(Device.RuntimePlatform == Device.iOS)
				{
					Detail.SetValue(NavigationPage.BarTextColorProperty, Color.White);
					masterPage.IconImageSource = selectedItem.IconSource;
				}
				// Clearing the selection removes the highlight and lets the same entry be tapped
				// again.
				masterPage.ListView.SelectedItem = null;
				IsPresented = false;
			}
		}

		public void SwitchCulture(string name)
		{
			var culture = new CultureInfo(name);
			CultureInfo.DefaultThreadCurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentCulture = culture;
			Application.Current.MainPage = new NavigationPage(new LoginPage());
		}
	}
}
