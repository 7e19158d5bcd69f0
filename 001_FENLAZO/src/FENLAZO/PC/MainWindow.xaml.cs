/*
 * Sets up the main window and writes the app's product version into its Version label.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace FENLAZO.PC
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Display the version of the app
            var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(entryAssembly.Location);
            Version.Content = $"v{fvi.ProductMajorPart}.{fvi.ProductMinorPart}.{fvi.ProductBuildPart}";
        }
    }
}
