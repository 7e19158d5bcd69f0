/*
 * Shows one device reading through a details view model built from that reading.
 */
namespace FENLAZO;

using MileTro.Models;
using FENLAZO.I18N;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;

public partial class LogBookDetailPage : ContentPage
{
  public LogBookDetailPage(DeviceReadingModel model)
  {
    InitializeComponent();
    // Each page gets its own view model for the reading passed in.
    BindingContext = new LogBookDetailsViewModel(model);

  }
}
