// Stand-in for DevExpress.Xpf.Core and DevExpress.Mvvm: plain WPF windows and message box, with the
// members that the viewer uses.
using DevExpress.Mvvm;
using System;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

namespace DevExpress.Mvvm
{
    public class DXSplashScreenViewModel
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Copyright { get; set; }
        public string Status { get; set; }
    }
}

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// This stub adds nothing to a plain Window, unlike DevExpress, whose ThemedWindow draws its
    /// own themed title bar and frame.
    /// </summary>
    public class ThemedWindow : Window { }

    public class SplashScreenWindow : Window { }

    public static class DXMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }
    }

    public class SplashScreenManager
    {
        readonly Func<Window> createSplashScreen;
        readonly DXSplashScreenViewModel viewModel;

        SplashScreenManager(Func<Window> createSplashScreen, DXSplashScreenViewModel viewModel)
        {
            this.createSplashScreen = createSplashScreen;
            this.viewModel = viewModel;
        }

        public static SplashScreenManager Create(Func<Window> createSplashScreen, DXSplashScreenViewModel viewModel)
        {
            return new SplashScreenManager(createSplashScreen, viewModel);
        }

        /// <summary>
        /// Shows the splash at once; with autoClose it closes when the first ThemedWindow has loaded.
        /// </summary>
        public void ShowOnStartup(bool autoClose)
        {
            Window splash = createSplashScreen();
            splash.DataContext = viewModel;
            splash.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            splash.WindowStyle = WindowStyle.None;
            splash.SizeToContent = SizeToContent.WidthAndHeight;
            // This stub shows the splash on the calling UI thread, unlike DevExpress, which runs
            // its splash screen on a separate thread so that it keeps responding while the
            // application starts.
            splash.Show();
            if (autoClose)
            {
                EventManager.RegisterClassHandler(typeof(ThemedWindow), FrameworkElement.LoadedEvent,
                    new RoutedEventHandler((sender, e) => { if (splash.IsVisible) splash.Close(); }));
            }
        }
    }
}
