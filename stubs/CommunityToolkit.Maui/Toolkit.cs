// Stand-in for CommunityToolkit.Maui (package not served): Popup, ShowPopupAsync, Expander
// and UseMauiCommunityToolkit, with only the members the phone app uses.
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Core.Extensions
{
    /// <summary>No members are used; it keeps the namespace the app's usings name.</summary>
    public static class ObservableCollectionExtensions
    {
    }
}

namespace CommunityToolkit.Maui.Views
{
    /// <summary>A view shown over a page until it is closed; here it has no platform window.</summary>
    public class Popup : ContentView
    {
        readonly TaskCompletionSource closed = new();

        /// <summary>The popup shown now, or null.</summary>
        public static Popup Current { get; internal set; }

        public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;

        public Task CloseAsync()
        {
            if (Current == this) Current = null;
            closed.TrySetResult();
            return Task.CompletedTask;
        }

        internal Task Closed => closed.Task;
    }

    public class Expander : ContentView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander));
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false);

        public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
    }
}

namespace CommunityToolkit.Maui.Extensions
{
    using CommunityToolkit.Maui.Views;

    public static class PopupExtensions
    {
        /// <summary>Shows the popup over the page and completes when the popup is closed.</summary>
        public static Task ShowPopupAsync(this Page page, Popup popup)
        {
            popup.Parent = page;
            Popup.Current = popup;
            return popup.Closed;
        }
    }
}
