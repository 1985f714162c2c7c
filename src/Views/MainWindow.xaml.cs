/*
 * Hosts the main window, which loads a project file either from the command line when the window
 * loads or from an Open dialog, and shows the project's first inspection in a fresh
 * ShellThrowMeasurement view placed in measurementLayout. Both load paths set the busy flag and
 * message on MainViewModel and read the file through DatabaseHelper. They reject files that fail
 * to load or hold no inspections, then wire the new view's model before calling RefreshSelection
 * and Prepare3D. The field holding the current view lets a later open, and the window's closing,
 * dispose the 3D EffectsManager it owns. Menu handlers also open the manual and the About box.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using HelixToolkit.Wpf.SharpDX;
using Kiln_Shell_Viewer.DataClasses;
using Kiln_Shell_Viewer.Properties;
using Kiln_Shell_Viewer.ViewModels;
using Kiln_Shell_Viewer.Views;
using Microsoft.Win32;
using System;
using System.Windows.Controls;
using System.Windows;

namespace Kiln_Shell_Viewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : ThemedWindow
    {
        /// <summary>
        /// Kept so the next open and Closing can dispose the EffectsManager of the view shown.
        /// </summary>
        ShellThrowMeasurement shellThrowMeasurement = null;

        public MainWindow()
        {
            InitializeComponent();
        }

        #region Events
        private void bOpen_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The dialog starts in the folder saved by the previous open or by a command-line
            // load, and lists only .3dshell files.
            Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();
            openFileDialog1.DefaultExt = ".3dshell";
            openFileDialog1.Filter = "3D Shell Model (.3dshell)|*.3dshell";
            openFileDialog1.InitialDirectory = Settings.Default.acc_path;
            openFileDialog1.RestoreDirectory = true;

            // ShowDialog returns a nullable bool, so cancelling or closing the dialog gives false
            // and skips all loading.
            if (openFileDialog1.ShowDialog() == true)
            {
                // Stores the file's folder, the dialog's next InitialDirectory, and persists it per user.
                Settings.Default.acc_path = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                Settings.Default.Save();

                DatabaseHelper databaseHelper = new DatabaseHelper();

                (this.DataContext as MainViewModel).IsLoadingSaving = true;
                (this.DataContext as MainViewModel).WaiterMessage = "Loading Inspection...";
                // SafeFileName is the name without its folder, which readProject strips from the
                // full path to get the project folder; a null result means the read or parse
                // failed.
                JALTELINProject readData = databaseHelper.readProject(openFileDialog1.FileName, openFileDialog1.SafeFileName);

               
                // Only the first inspection is shown, so a file with none cannot be opened either.
                if (readData == null || readData.Inspections.Count == 0)
                {
                    DXMessageBox.Show("The inspection file could not be opened.\n", "ERROR!", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    (this.DataContext as MainViewModel).SelectedProject = readData;
                    (this.DataContext as MainViewModel).SelectedInspection = readData.Inspections[0];

                    // The view being replaced gives up its EffectsManager, as in Closing.
                    if (shellThrowMeasurement != null)
                    {
                        // RemoveAndDispose works on a local copy and clears only that copy, so the
                        // view model's property has to be cleared separately on the next line.
                        var item = (shellThrowMeasurement.DataContext as ShellThrowViewModel).EffectsManager;
                        Disposer.RemoveAndDispose(ref item);
                        (shellThrowMeasurement.DataContext as ShellThrowViewModel).EffectsManager = null;
                    }

                    // Each open builds a new view; its view model receives the inspection, the
                    // project and the parent view model before RefreshSelection and Prepare3D are
                    // called.
                    shellThrowMeasurement = new ShellThrowMeasurement();
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).ShellThrowInspection = (this.DataContext as MainViewModel).SelectedInspection;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).CurrentProject = (this.DataContext as MainViewModel).SelectedProject;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).ParentMainViewModel = this.DataContext as MainViewModel;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).RefreshSelection();
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).Prepare3D();
                    // Replacing the content removes the earlier view from the layout.
                    measurementLayout.Content = shellThrowMeasurement;


                }

                (this.DataContext as MainViewModel).IsLoadingSaving = false;

            }
           

        }

        /// <summary>
        /// Only sizes reached while maximized are recorded; resizing a normal window leaves the
        /// stored width and height as they were.
        /// </summary>
        private void ThemedWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if(this.WindowState == WindowState.Maximized)
            {
                MyWindowSize.MyWidth = e.NewSize.Width;
                MyWindowSize.MyHeight = e.NewSize.Height;

            }
        }

        private void ThemedWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // So we need to clean up our stuff now
            if (shellThrowMeasurement != null)
            {
                // A view whose manager was already released and set to null is skipped here.
                if ((shellThrowMeasurement.DataContext as ShellThrowViewModel).EffectsManager != null)
                {
                    var item = (shellThrowMeasurement.DataContext as ShellThrowViewModel).EffectsManager;
                    Disposer.RemoveAndDispose(ref item);
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).EffectsManager = null;
                }

                // Tells the runtime not to run this window's finalizer; this happens only when a
                // view had been shown.
                GC.SuppressFinalize(this);
            }
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // App's static constructor sets this flag only when the first command-line argument
            // ends in .3DShell.
            if (ProjectFileLocation.ProjectSelected == true)
            {
                // Takes the text after the last backslash as the file name: C:\k\a.3DShell gives
                // a.3DShell, and a path with no backslash gives the whole string, since
                // LastIndexOf returns -1 and -1 + 1 is 0.
                String sFileName = ProjectFileLocation.ProjectPath.Substring(ProjectFileLocation.ProjectPath.LastIndexOf('\\') + 1);
                // Saving the folder makes the Open dialog start there next time.
                Settings.Default.acc_path = System.IO.Path.GetDirectoryName(ProjectFileLocation.ProjectPath);
                Settings.Default.Save();

                DatabaseHelper databaseHelper = new DatabaseHelper();

                (this.DataContext as MainViewModel).IsLoadingSaving = true;
                (this.DataContext as MainViewModel).WaiterMessage = "Loading Inspection...";
                JALTELINProject readData = databaseHelper.readProject(ProjectFileLocation.ProjectPath, sFileName);


                if (readData == null || readData.Inspections.Count == 0)
                {
                    DXMessageBox.Show("The inspection file could not be opened.\n", "ERROR!", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    (this.DataContext as MainViewModel).SelectedProject = readData;
                    (this.DataContext as MainViewModel).SelectedInspection = readData.Inspections[0];

                    // Uses the same view setup as the Open handler, but without disposing a
                    // previous view.
                    shellThrowMeasurement = new ShellThrowMeasurement();
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).ShellThrowInspection = (this.DataContext as MainViewModel).SelectedInspection;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).CurrentProject = (this.DataContext as MainViewModel).SelectedProject;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).ParentMainViewModel = this.DataContext as MainViewModel;
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).RefreshSelection();
                    (shellThrowMeasurement.DataContext as ShellThrowViewModel).Prepare3D();
                    measurementLayout.Content = shellThrowMeasurement;


                }

                (this.DataContext as MainViewModel).IsLoadingSaving = false;

            }
        }

        private void bUserManual_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Any exception while starting the manual's viewer is reported as a missing manual.
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(@"C:\Program Files (x86)\DalbeNix Cement\Kiln Shell Viewer\Kiln Shell Viewer manual.pdf");
                System.Diagnostics.Process.Start(psi);

            }
            catch (Exception)
            {
                DXMessageBox.Show("The user manual could not be found.\n", "ERROR!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void bAbout_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // ShowDialog blocks this window until the About box closes.
            AboutWindow aboutWindow = new AboutWindow();
            aboutWindow.ShowDialog();
        }
        #endregion
    }
}
