/*
 * Reads the command line once, before any App instance exists, and records in ProjectFileLocation
 * whether the first argument names a .3DShell file, so the main window can open it when it loads.
 * It then registers a splash screen for startup.
 */
using DevExpress.Xpf.Core;
using System;
using System.Windows;
using System.Windows.Threading;

namespace Kiln_Shell_Viewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        static App()
        {
            // Element 0 is the program itself, so a file passed on the command line sits at index
            // 1, and only that argument is checked.
            string[] args = System.Environment.GetCommandLineArgs();

            if (args.GetLength(0) > 1)
            {
                // The extension test ignores case, so both a.3DShell and a.3dshell select the
                // file; any other argument clears the selection.
                if (args[1].EndsWith(".3DShell", StringComparison.OrdinalIgnoreCase))
                {
                    ProjectFileLocation.ProjectPath = args[1];
                    ProjectFileLocation.ProjectSelected = true;
                }
                else
                {
                    ProjectFileLocation.ProjectPath = "";
                    ProjectFileLocation.ProjectSelected = false;
                }
            }
            else
            {
                ProjectFileLocation.ProjectPath = "";
                ProjectFileLocation.ProjectSelected = false;
            }



            var splashScreenViewModel = new DevExpress.Mvvm.DXSplashScreenViewModel { Title = "Kiln Shell Viewer" };
            SplashScreenManager mgr = DevExpress.Xpf.Core.SplashScreenManager.Create(() => new ViewerSplashScreen(), splashScreenViewModel);
            mgr.ShowOnStartup(true);

            }
    }
}
