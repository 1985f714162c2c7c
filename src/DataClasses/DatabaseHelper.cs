/*
 * Loads a saved project from a JSON file and resets its selection state so that every inspection
 * starts unselected.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace Kiln_Shell_Viewer.DataClasses
{
    public class DatabaseHelper
    {
        /// <summary>
        /// Any exception from reading or deserializing returns null instead of throwing, and so
        /// does a file whose JSON is null, because the next dereference throws inside the try.
        /// </summary>
        public JALTELINProject readProject(String projectFilePath, String projectFileName)
        {
            try
            {
                string readText = File.ReadAllText(projectFilePath);
                var project = JsonConvert.DeserializeObject<JALTELINProject>(readText);
                project.IsSelected = true;

                for (int k = 0; k < project.Inspections.Count; k++)
                {
                    project.Inspections[k].IsSelected = false;
                    project.Inspections[k].SelectedInspectionNum = 0;
                }

                // Removing the file name from the full path leaves the folder: C:\k\a.3dshell with
                // name a.3dshell gives C:\k\ with its trailing backslash.
                project.ProjectPath = projectFilePath.Replace(projectFileName, "");
                project.ProjectName = projectFileName.Replace(".3dshell", "");

                return project;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
