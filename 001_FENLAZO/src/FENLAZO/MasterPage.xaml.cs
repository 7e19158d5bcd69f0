/*
 * Builds the side menu. The constructor fills a list of entries, each pairing a localized title,
 * an icon file and a page type to open, and gives them to the list view that the containing page
 * reads through the ListView property. Which entries appear depends on the shared user manager's
 * patient flag, read once at construction. A tap on the logout element clears that shared login
 * state and replaces the application's main page with a new login screen.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileShared;
using MobileShared.ViewModels;
using FENLAZO.I18N;

namespace FENLAZO
{
	public partial class MasterPage : ContentPage
	{
		
		public ListView ListView
		{
			get
			{
				return listView;
			}
		}

		public MasterPage()
		{
			InitializeComponent();

			var masterPageItems = new List<MasterPageItem>();
			// Only patients get the data and sync entries.
			if (UserManager.GetInstance().IsPatient) 
			{
				masterPageItems.Add(new MasterPageItem { Title = AppResources.myDataPageTitle, IconSource = "mydata.png", TargetType = typeof(MyDataPage)});
				masterPageItems.Add(new MasterPageItem { Title = AppResources.syncPageTitle, IconSource = "sync.png", TargetType = typeof(BeginSyncPage) });
			}
			masterPageItems.Add(new MasterPageItem { Title = AppResources.sharingPageTitle, IconSource = "sharing.png", TargetType = typeof(SharingPage)});
			masterPageItems.Add(new MasterPageItem { Title = AppResources.myAccountPageTitle, IconSource = "myaccount.png", TargetType = typeof(MyAccountPage) });
			// Patients and other users open different page types from the same support entry.
			masterPageItems.Add(new MasterPageItem { Title = AppResources.supportPageTitle, IconSource = "support.png", TargetType = UserManager.GetInstance().IsPatient ? typeof(SupportPage) : typeof(FAQSupportTeamPage) });

			//MasterPage styling
			listView.BackgroundColor = Color.FromRgb(62, 56, 77);
			listView.WidthRequest = App.ScreenWidth / 2;
			listView.VerticalOptions = LayoutOptions.FillAndExpand;
			listView.SeparatorColor = Color.FromRgb(62, 56, 77);
			listView.SeparatorVisibility = SeparatorVisibility.None;

			listView.ItemsSource = masterPageItems;

			Logout.GestureRecognizers.Add(new TapGestureRecognizer{
																			Command = new Command(() =>
																										{
																											var loginViewModel = new LoginViewModel();
																											var loginPage = new LoginPage(loginViewModel);
																											// Both flags are cleared so the next login starts
																											// without patient rights carried over.
																											UserManager.GetInstance().IsLoggedIn = false;
																											UserManager.GetInstance().IsPatient = false;
																											Application.Current.MainPage =  new NavigationPage(loginPage);
																										})
																		  });
		}
	}
}
