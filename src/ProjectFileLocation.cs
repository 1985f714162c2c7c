/*
 * Carries the command-line project file from App startup to MainWindow loading.
 */
using System;

namespace Kiln_Shell_Viewer
{
    public static class ProjectFileLocation
    {
        public static String ProjectPath = "";
        public static Boolean ProjectSelected = false;
    }
}
