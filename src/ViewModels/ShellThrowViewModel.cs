using HelixToolkit.Wpf.SharpDX;
using Kiln_Shell_Viewer.DataClasses;
using SharpDX;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Kiln_Shell_Viewer.ViewModels
{
    /// <summary>
    /// DataContext of ShellThrowMeasurement: one inspection's shell as a 3D mesh.
    /// </summary>
    public class ShellThrowViewModel : INotifyPropertyChanged
    {
        private IEffectsManager effectsManager;
        private MeshGeometry3D shellGeometry;

        public event PropertyChangedEventHandler PropertyChanged;

        public Inspection ShellThrowInspection { get; set; }
        public JALTELINProject CurrentProject { get; set; }
        public MainViewModel ParentMainViewModel { get; set; }

        public IEffectsManager EffectsManager
        {
            get { return effectsManager; }
            set { effectsManager = value; OnPropertyChanged(); }
        }

        public MeshGeometry3D ShellGeometry
        {
            get { return shellGeometry; }
            set { shellGeometry = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Marks the inspection shown as the selected one of the project, and no other.
        /// </summary>
        public void RefreshSelection()
        {
            for (int k = 0; k < CurrentProject.Inspections.Count; k++)
            {
                CurrentProject.Inspections[k].IsSelected = CurrentProject.Inspections[k] == ShellThrowInspection;
                CurrentProject.Inspections[k].SelectedInspectionNum = CurrentProject.Inspections[k].IsSelected ? k + 1 : 0;
            }
        }

        /// <summary>
        /// The kiln axis is X. Each ring gives a loop of points round it, and each two rings next
        /// to each other, with as many angle steps, are joined by two triangles for every step.
        /// </summary>
        public void Prepare3D()
        {
            EffectsManager = new DefaultEffectsManager();

            var positions = new Vector3Collection();
            var indices = new IntCollection();
            for (int r = 0; r < ShellThrowInspection.Rings.Count; r++)
            {
                ShellRing ring = ShellThrowInspection.Rings[r];
                int steps = ring.Radii.Count;
                for (int a = 0; a < steps; a++)
                {
                    double angle = 2 * Math.PI * a / steps;
                    positions.Add(new Vector3((float)ring.AxialPosition, (float)(ring.Radii[a] * Math.Cos(angle)), (float)(ring.Radii[a] * Math.Sin(angle))));
                    if (r > 0)
                    {
                        int here = r * steps + a, next = r * steps + (a + 1) % steps;
                        indices.AddRange(new[] { here - steps, here, next - steps, next - steps, here, next });
                    }
                }
            }
            ShellGeometry = new MeshGeometry3D { Positions = positions, Indices = indices };
        }

        private void OnPropertyChanged([CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
