// Stand-in for the vendor's dock panels and document manager (DevExpress.XtraBars.Docking: DockManager,
// DockPanel, AutoHideContainer, their collections and options, DockingStyle, DockVisibility;
// DevExpress.XtraBars.Docking.Helpers.StringUniqueCollection; DevExpress.XtraBars.Docking2010:
// DocumentManager, its views, documents, groups and containers). A stand-in in plain WinForms written
// from the program's calls: a dock panel is a panel docked to the side its dock style names and
// hidden when its visibility says so; the other types keep what the code sets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class BaseDockOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    public class DockPanelOptions : BaseDockOptions
    {
        public bool AllowFloating { get; set; } = true;
    }

    /// <summary>A panel docked to the side its style names (floating: not docked).</summary>
    public class DockPanel : Panel
    {
        DockingStyle dock = DockingStyle.Float;
        DockVisibility visibility;
        public new DockingStyle Dock
        {
            get { return dock; }
            // Float only undocks the panel inside its parent here. In DevExpress a floating panel
            // moves to a separate float form.
            set { dock = value; base.Dock = value == DockingStyle.Float ? DockStyle.None : (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString()); }
        }
        /// <summary>
        /// AutoHide leaves the panel shown and docked in this stub. In DevExpress it collapses the
        /// panel to a tab on the edge of the form.
        /// </summary>
        public DockVisibility Visibility { get { return visibility; } set { visibility = value; Visible = value != DockVisibility.Hidden; } }
        public Size FloatSize { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public bool DockedAsTabbedDocument { get; set; }
    }

    public class AutoHideContainer : Panel { }
    public class AutoHideContainerCollection : List<AutoHideContainer> { }
    public class DockPanelCollection : List<DockPanel> { }

    public class DockManager
    {
        public ContainerControl Form { get; set; }
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public Helpers.StringUniqueCollection TopZIndexControls { get; } = new Helpers.StringUniqueCollection();
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    /// <summary>Strings, each held once.</summary>
    public class StringUniqueCollection : System.Collections.ObjectModel.Collection<string>
    {
        protected override void InsertItem(int index, string item) { if (!Contains(item)) base.InsertItem(index, item); }
        public void AddRange(string[] items) { foreach (string item in items) Add(item); }
    }
}

namespace DevExpress.XtraBars.Docking2010.Base
{
    public class BaseMutableList<T> : List<T> { }
}

namespace DevExpress.XtraBars.Docking2010.FreeLayoutEngine
{
    public interface IFreeLayoutElement { }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager
    {
        public ContainerControl ContainerControl { get; set; }
        public Views.BaseView View { get; set; }
        public Base.BaseMutableList<Views.BaseView> ViewCollection { get; } = new Base.BaseMutableList<Views.BaseView>();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public interface IBaseDocumentDefaultProperties
    {
        DefaultBoolean AllowClose { get; set; }
        DefaultBoolean AllowFloat { get; set; }
    }

    public class BaseDocument
    {
        public string Caption { get; set; }
        public string ControlName { get; set; }
    }

    public class BaseView
    {
        public Base.BaseMutableList<BaseDocument> Documents { get; } = new Base.BaseMutableList<BaseDocument>();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public interface IDocumentGroupProperties { bool ShowTabHeader { get; set; } }

    public interface IDocumentDefaultProperties : IBaseDocumentDefaultProperties
    {
        DefaultBoolean AllowFloatOnDoubleClick { get; set; }
    }

    public class DocumentGroupProperties : IDocumentGroupProperties
    {
        public bool ShowTabHeader { get; set; } = true;
    }

    public class DocumentProperties : IDocumentDefaultProperties
    {
        public DefaultBoolean AllowClose { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFloat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFloatOnDoubleClick { get; set; } = DefaultBoolean.Default;
    }

    public class Document : BaseDocument
    {
        public IDocumentDefaultProperties Properties { get; } = new DocumentProperties();
    }

    public class DocumentGroup
    {
        public Base.BaseMutableList<Document> Items { get; } = new Base.BaseMutableList<Document>();
    }

    public class DockingContainer
    {
        public FreeLayoutEngine.IFreeLayoutElement Element { get; set; }
        public Base.BaseMutableList<DockingContainer> Nodes { get; } = new Base.BaseMutableList<DockingContainer>();
    }

    public class TabbedView : BaseView
    {
        public IDocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
        public Base.BaseMutableList<DocumentGroup> DocumentGroups { get; } = new Base.BaseMutableList<DocumentGroup>();
        public DockingContainer RootContainer { get; } = new DockingContainer();
    }
}
