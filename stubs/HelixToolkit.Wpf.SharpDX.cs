// Stand-in for HelixToolkit.Wpf.SharpDX, a renderer: it holds the scene and its geometry but draws
// nothing. The geometry and effects manager types load no WPF type.
using SharpDX;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://helix-toolkit.org/wpf/SharpDX", "HelixToolkit.Wpf.SharpDX")]

namespace HelixToolkit.Wpf.SharpDX
{
    public interface IEffectsManager : IDisposable { }

    public class DefaultEffectsManager : IEffectsManager
    {
        /// <summary>
        /// Here Dispose frees nothing, unlike Helix's DefaultEffectsManager, which owns Direct3D
        /// device and shader resources.
        /// </summary>
        public void Dispose() { }
    }

    public static class Disposer
    {
        public static void RemoveAndDispose<T>(ref T objectToDispose) where T : class, IDisposable
        {
            objectToDispose?.Dispose();
            objectToDispose = null;
        }
    }

    public class Vector3Collection : List<Vector3> { }

    public class IntCollection : List<int> { }

    public class MeshGeometry3D
    {
        public Vector3Collection Positions { get; set; }
        public IntCollection Indices { get; set; }
    }

    /// <summary>
    /// This stub only holds the scene, unlike Helix, where Viewport3DX renders its models through
    /// DirectX.
    /// </summary>
    public class Viewport3DX : ItemsControl
    {
        public static readonly DependencyProperty EffectsManagerProperty =
            DependencyProperty.Register("EffectsManager", typeof(IEffectsManager), typeof(Viewport3DX));

        public IEffectsManager EffectsManager
        {
            get { return (IEffectsManager)GetValue(EffectsManagerProperty); }
            set { SetValue(EffectsManagerProperty, value); }
        }
    }

    public class MeshGeometryModel3D : FrameworkElement
    {
        public static readonly DependencyProperty GeometryProperty =
            DependencyProperty.Register("Geometry", typeof(MeshGeometry3D), typeof(MeshGeometryModel3D));

        public MeshGeometry3D Geometry
        {
            get { return (MeshGeometry3D)GetValue(GeometryProperty); }
            set { SetValue(GeometryProperty, value); }
        }
    }
}
