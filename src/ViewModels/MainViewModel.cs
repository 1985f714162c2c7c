using Kiln_Shell_Viewer.DataClasses;
using System;

namespace Kiln_Shell_Viewer.ViewModels
{
    /// <summary>
    /// DataContext of MainWindow: the project loaded and the inspection shown.
    /// </summary>
    public class MainViewModel
    {
        public Boolean IsLoadingSaving { get; set; }
        public String WaiterMessage { get; set; }
        public JALTELINProject SelectedProject { get; set; }
        public Inspection SelectedInspection { get; set; }
    }
}
