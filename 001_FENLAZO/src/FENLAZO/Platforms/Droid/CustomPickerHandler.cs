/*
 * Replaces MAUI's Android picker popup with an AlertDialog list whose title may be coloured and
 * whose Cancel button is localized. A click builds and shows the dialog, and only one exists at a
 * time because _dialog is non-null while it is open. The show and dismiss handlers keep the view's
 * IsFocused in step with the dialog. Dismissal clears _dialog, so the next click rebuilds the
 * dialog from the current items. The Unfocus command and DisconnectHandler both close an open
 * dialog.
 */
using Android.Text;
using AndroidX.AppCompat.App;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using EventArgs = System.EventArgs;
namespace FENLAZO.Platforms.Droid;

public class CustomPickerHandler : PickerHandler
{
    /// <summary>
    /// "Unfocus" is routed to MapUnfocus so that unfocusing the view also closes the dialog.
    /// </summary>
    private static readonly CommandMapper<IPicker, IPickerHandler> CommandMapper = new(ViewCommandMapper)
    {
        ["Focus"] = ViewHandler.MapFocus,
        ["Unfocus"] = MapUnfocus
    };
    /// <summary>
    /// This is non-null only while a dialog is open, and it blocks a second dialog on repeated
    /// clicks.
    /// </summary>
    private AlertDialog _dialog;

    public CustomPickerHandler() : base(Mapper, CommandMapper)
    {
    }

    protected override void ConnectHandler(MauiPicker platformView)
    {
        platformView.Click += OnClick;
    }

    protected override void DisconnectHandler(MauiPicker platformView)
    {
        platformView.Click -= OnClick;
        if (_dialog is not null)
        {
            // The handlers are detached before Dismiss so OnDialogDismiss does not touch the view
            // after disconnection.
            _dialog.ShowEvent -= OnDialogShown;
            _dialog.DismissEvent -= OnDialogDismiss;
            _dialog.Dismiss();
            _dialog = null;
        }
    }

    internal static void MapUnfocus(IPickerHandler handler, IPicker picker, object args)
    {
        // Only this handler type owns a dialog to close, and any other handler is left untouched.
        if (handler.IsConnected() && handler is CustomPickerHandler handler1)
        {
            handler1.DismissDialog();
            ViewHandler.MapUnfocus(handler, picker, args);
        }
    }

    private void DismissDialog()
    {
        _dialog?.Dismiss();
    }

    private void OnClick(object sender, EventArgs e)
    {
        if (_dialog is null && VirtualView != null)
        {
            using (var builder = new AlertDialog.Builder(Context))
            {
                if (VirtualView.TitleColor == null)
                {
                    builder.SetTitle(VirtualView.Title ?? string.Empty);
                }
                else
                {
                    var title = new SpannableString(VirtualView.Title ?? string.Empty);
                    // The colour span covers the whole title, from 0 to its length.
                    title.SetSpan(new Android.Text.Style.ForegroundColorSpan(VirtualView.TitleColor.ToPlatform()), 0,
                        title.Length(), SpanTypes.ExclusiveExclusive);
                    builder.SetTitle(title);
                }

                var items = VirtualView.GetItemsAsArray();
                // Null items become empty strings, so ["A", null] is shown as ["A", ""].
                for (var i = 0; i < items.Length; i++)
                {
                    if (items[i] == null)
                    {
                        items[i] = string.Empty;
                    }
                }
                builder.SetItems(items, (s, args) =>
                {
                    // Which is the tapped row's index, which matches the item array's order and
                    // therefore SelectedIndex.
                    var selectedIndex = args.Which;
                    VirtualView.SelectedIndex = selectedIndex;
                    var platformPicker = PlatformView;
                    if (platformPicker == null)
                    {
                        return;
                    }

                    // The platform view's text is refreshed to show the new selection, and the
                    // step is skipped if the view is gone.
                    platformPicker.UpdatePicker(VirtualView);
                });
                builder.SetNegativeButton(I18N.AppResources.cancelButton, delegate { });
                _dialog = builder.Create();
            }

            if (_dialog is null)
            {
                return;
            }
            _dialog.UpdateFlowDirection(PlatformView);
            // Touching outside the dialog cancels it, which runs OnDialogDismiss and clears
            // _dialog.
            _dialog.SetCanceledOnTouchOutside(true);
            _dialog.ShowEvent += OnDialogShown;
            _dialog.DismissEvent += OnDialogDismiss;
            _dialog.Show();
        }
    }

    private void OnDialogDismiss(object sender, EventArgs e)
    {
        if (_dialog is null)
        {
            return;
        }
        _dialog.DismissEvent -= OnDialogDismiss;
        VirtualView.IsFocused = false;
        // Clearing the field lets the next click build a new dialog with current items.
        _dialog = null;
    }

    private void OnDialogShown(object sender, EventArgs e)
    {
        if (_dialog is null)
        {
            return;
        }
        // The handler is detached after the first show because each dialog is shown only once.
        _dialog.ShowEvent -= OnDialogShown;
        VirtualView.IsFocused = true;
    }
}
