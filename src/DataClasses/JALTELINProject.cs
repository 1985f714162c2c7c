using System;
using System.Collections.Generic;

namespace Kiln_Shell_Viewer.DataClasses
{
    /// <summary>
    /// A kiln shell inspection project, as a .3dshell file holds it.
    /// </summary>
    public class JALTELINProject
    {
        public String ProjectName { get; set; }
        public String ProjectPath { get; set; }
        public Boolean IsSelected { get; set; }
        public List<Inspection> Inspections { get; set; }
    }
}
