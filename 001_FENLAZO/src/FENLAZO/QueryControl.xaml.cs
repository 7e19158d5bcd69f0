/*
 * A content view bound to the supplied view model that asks it to reload its data each time a date
 * is selected.
 */
using Microsoft.Maui.Controls;
using FENLAZO.I18N;
using CommunityToolkit.Mvvm.Input;

namespace FENLAZO;

public partial class QueryControl : ContentView
{
    private readonly MyDataViewModel vm;

    public QueryControl(MyDataViewModel viewModel)
	{
        InitializeComponent();
        // The stored field lets the date handler call the view model without casting
        // BindingContext.
        BindingContext = vm = viewModel;
    }

    void Handle_DateSelected(object sender, DateChangedEventArgs e)
    {
        vm.GetDatas();
    }
}
