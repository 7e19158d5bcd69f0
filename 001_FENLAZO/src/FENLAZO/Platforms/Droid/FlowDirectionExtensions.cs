/*
 * Maps an Android layout direction to the matching text direction, with any other value falling
 * back to Inherit.
 */
using Android.Views;
namespace FENLAZO.Platforms.Droid;

internal static class FlowDirectionExtensions
{
    internal static TextDirection ToTextDirection(this LayoutDirection direction)
    {
        return direction switch
        {
            LayoutDirection.Rtl => TextDirection.Rtl,
            LayoutDirection.Ltr => TextDirection.Ltr,
            _ => TextDirection.Inherit
        };
    }
}
