using System.Reflection;
using System.Windows;

namespace Kiln_Shell_Viewer.Views
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
            // Shows the four-part assembly version, for example Version 1.0.0.0.
            PART_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
