/*
 * Extensions used by the custom picker that sync the picker's displayed text with its selection
 * and copy its layout direction onto an alert dialog.
 */
using Android.Text;
using Android.Widget;
using AndroidX.AppCompat.App;
using Microsoft.Maui.Platform;
using View = Android.Views.View;
namespace FENLAZO.Platforms.Droid;

internal static class PickerExtensions
{
    internal static void UpdatePicker(this MauiPicker platformPicker, IPicker picker)
    {
        platformPicker.Hint = picker.Title;
        // An out-of-range index clears the text. For example, index 3 with 3 items shows no text,
        // and index 2 shows the third item.
        if (picker.SelectedIndex == -1 || picker.SelectedIndex >= picker.GetCount())
        {
            platformPicker.Text = null;
        }
        else
        {
            platformPicker.Text = picker.GetItem(picker.SelectedIndex);
        }
    }

    internal static void UpdateFlowDirection(this AlertDialog alertDialog, MauiPicker platformPicker)
    {
        var layoutDirection = platformPicker.LayoutDirection;
        // The dialog's window and list may not exist yet, so each is updated only if it is
        // present.
        if (alertDialog is { Window: { DecorView: { } decorView } })
        {
            decorView.LayoutDirection = layoutDirection;
        }

        if (alertDialog is not { ListView: { } listView })
        {
            return;
        }
        listView.LayoutDirection = layoutDirection;
        listView.TextDirection = layoutDirection.ToTextDirection();
    }
}
