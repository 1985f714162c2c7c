/*
 * Splash window shown at startup by the splash screen manager set up in App; it only loads its
 * XAML.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;

namespace Kiln_Shell_Viewer
{
    /// <summary>
    /// Interaction logic for ViewerSplashScreen.xaml
    /// </summary>
    public partial class ViewerSplashScreen : SplashScreenWindow
    {
        public ViewerSplashScreen()
        {
            InitializeComponent();
        }
    }
}
