// Stand-in for the vendor's diagram designer control and its toolbar items and toolbox panel
// (DevExpress.XtraDiagram: DiagramControl; DevExpress.XtraDiagram.Bars: the diagram command items
// and the font-size editor settings; DevExpress.XtraDiagram.Docking: DiagramToolboxDockPanel;
// DevExpress.Diagram.Core: ContainerShapeDescription). A stand-in in plain WinForms written from the
// program's calls: the designer surface is a plain panel (nothing is drawn); the items keep what
// the code sets; the toolbox panel holds a toolbox.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.Diagram.Core
{
    public class ContainerShapeDescription { }
}

namespace DevExpress.XtraDiagram
{
    public class DiagramControl : Panel { }
}

namespace DevExpress.XtraDiagram.Bars
{
    public class DiagramCommandBarButtonGalleryDropDownItem<T> : BarButtonItem
    {
        public MenuDrawMode MenuDrawMode { get; set; }
    }

    public class DiagramCommandDropDownButtonItem : BarButtonItem
    {
        public MenuDrawMode MenuDrawMode { get; set; }
    }

    public class DiagramCommandColorBarDropDownItem : BarButtonItem
    {
        public Color Color { get; set; }
    }

    /// <summary>The settings of the font-size editor of a diagram.</summary>
    public class RepositoryItemDiagramFontSizeEdit : XtraEditors.Repository.RepositoryItemComboBox
    {
        public DiagramControl Diagram { get; set; }
    }
}

namespace DevExpress.XtraDiagram.Docking
{
    public class DiagramToolboxDockPanel : XtraBars.Docking.DockPanel
    {
        public DiagramToolboxDockPanel() { Toolbox = new XtraToolbox.ToolboxControl { Dock = DockStyle.Fill }; Controls.Add(Toolbox); }
        public XtraToolbox.ToolboxControl Toolbox { get; }
    }
}
