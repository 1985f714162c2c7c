using System.Windows.Controls;

namespace Kiln_Shell_Viewer.Views
{
    /// <summary>
    /// Interaction logic for ShellThrowMeasurement.xaml
    /// </summary>
    public partial class ShellThrowMeasurement : UserControl
    {
        public ShellThrowMeasurement()
        {
            InitializeComponent();
        }
    }
}
