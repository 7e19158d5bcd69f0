namespace FENLAZO;

/// <summary>What a glucose-ketone index means; opened from the logbook's GKI panel.</summary>
public partial class GKIInterpretationPage : ContentPage
{
    public GKIInterpretationPage()
    {
        InitializeComponent();
    }
}
