using System;
using System.Collections.Generic;

namespace Kiln_Shell_Viewer.DataClasses
{
    /// <summary>
    /// One shell throw measurement of the kiln.
    /// </summary>
    public class Inspection
    {
        public Boolean IsSelected { get; set; }
        /// <summary>
        /// 1-based number of this inspection in its project while it is the one shown, else 0.
        /// </summary>
        public int SelectedInspectionNum { get; set; }
        public List<ShellRing> Rings { get; set; }
    }
}
