// Stand-in for DevExpress.Xpf.Docking: fixed panels side by side, the last one filling the rest.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]

namespace DevExpress.Xpf.Docking
{
    public class DockLayoutManager : ContentControl { }

    public class LayoutGroup : DockPanel { }

    public class LayoutPanel : GroupBox
    {
        public object Caption { get { return Header; } set { Header = value; } }
        public double ItemWidth { get { return Width; } set { Width = value; } }
    }
}
