/*
 * Keeps one height and width in static fields shared process-wide.
 */
using System;

namespace Kiln_Shell_Viewer.ViewModels
{
    public static class MyWindowSize
    {
        /// <summary>
        /// Both default to zero until assigned.
        /// </summary>
        public static Double MyHeight;
        public static Double MyWidth;
    }
}
