/*
 * Replaces MAUI's date picker dialog with one that writes the chosen date back to the view and
 * relabels its OK and Cancel buttons with localized strings.
 */
using Android.App;
using Android.Widget;
using Microsoft.Maui.Handlers;
namespace FENLAZO.Platforms.Droid;

public class CustomDatePickerHandler : DatePickerHandler
{
    protected override DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
    {
        var dialog = new DatePickerDialog(Context, (o, e) =>
        {
            // The view may already be detached when the date is set, so the write is skipped then.
            if (VirtualView != null)
                VirtualView.Date = e.Date;
        }, year, month, day);
        // The dialog's buttons can only be fetched once it is shown, so they are relabelled in
        // ShowEvent. Any failure is swallowed, leaving the default labels.
        dialog.ShowEvent += (s, e) =>
        {
            try
            {
                var positiveButton = dialog.GetButton((int)DialogButtonType.Positive);
                var negativeButton = dialog.GetButton((int)DialogButtonType.Negative);
                if (positiveButton != null)
                {
                    positiveButton.Text = I18N.AppResources.okButton;
                }
                if (negativeButton != null)
                {
                    negativeButton.Text = I18N.AppResources.cancelButton;
                }
            }
            catch
            {
            }
        };

        return dialog;
    }
}
