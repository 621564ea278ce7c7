// Stand-in for the vendor's toolbar items and their appearance settings (DevExpress.XtraBars:
// BarItem's caption, description, enabled state and appearance, BarButtonItem, BarCheckItem,
// BarCustomContainerItem, BarLinkContainerItem, StateAppearances, CheckBoxVisibility, MenuDrawMode;
// DevExpress.Utils: SuperToolTip, TextOptions.WordWrap). A stand-in written from the
// program's calls: plain holders that keep what the code sets.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public partial class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
    }
}

namespace DevExpress.XtraBars
{
    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText }

    /// <summary>The appearance of an item in its states.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public partial class BarItem
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();
    }

    public class BarButtonItem : BarItem
    {
        public bool RememberLastCommand { get; set; }
    }

    public class BarCheckItem : BarItem
    {
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
    }

    /// <summary>An item holding other items, shown as a menu.</summary>
    public class BarCustomContainerItem : BarItem
    {
        public MenuDrawMode MenuDrawMode { get; set; }
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public class BarLinkContainerItem : BarCustomContainerItem
    {
        public DefaultBoolean MultiColumn { get; set; } = DefaultBoolean.Default;
    }
}
