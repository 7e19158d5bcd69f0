/*
 * Shows a list of localized support questions and answers, bound to the page itself, and makes
 * tapping the ContactUs label open an email draft addressed to that label's text.
 */
using System.Collections.ObjectModel;

namespace FENLAZO;


public partial class FAQSupportTeamPage : ContentPage
{

	public ObservableCollection<QAModel> Questions { get; private set; } = new ObservableCollection<QAModel>() 
	{
		new QAModel($"{I18N.AppResources.FaqSupportQ1}", $"{I18N.AppResources.FaqSupportA1}"),
		new QAModel($"{I18N.AppResources.FaqSupportQ2}", $"{I18N.AppResources.FaqSupportA2}"),
		new QAModel($"{I18N.AppResources.FaqSupportQ3}", $"{I18N.AppResources.FaqSupportA3}"),

	};


	
	public FAQSupportTeamPage()
	{
		InitializeComponent();
		BindingContext = this;
		ContactUs.GestureRecognizers.Add(new TapGestureRecognizer
		{
			Command = new Command(() =>
			{
				// The label text is read when the tap happens, not when the page is built.
				Launcher.Default.OpenAsync(new Uri("mailto:" + ContactUs.Text));
			})
		});
		
	}
}
