using System;
using System.Collections.Generic;

namespace Kiln_Shell_Viewer.DataClasses
{
    /// <summary>
    /// The shell measured round the kiln at one position along its axis.
    /// </summary>
    public class ShellRing
    {
        public Double AxialPosition { get; set; }
        /// <summary>
        /// Shell radius at equal angle steps round the kiln, the first at angle 0.
        /// </summary>
        public List<Double> Radii { get; set; }
    }
}
