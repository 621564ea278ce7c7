// Stand-in for the vendor's toolbox control (DevExpress.XtraToolbox: ToolboxControl, its behaviour
// and view options, ToolboxItemSelectMode). A stand-in in plain WinForms written from the program's
// calls: a plain control that keeps its caption, options and selected group.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraToolbox
{
    public enum ToolboxItemSelectMode { None, Single }

    public class ToolboxOptionsBehavior
    {
        public ToolboxItemSelectMode ItemSelectMode { get; set; }
    }

    public class ToolboxOptionsView
    {
        public Size ItemImageSize { get; set; }
        public string MenuButtonCaption { get; set; }
        public bool ShowToolboxCaption { get; set; }
    }

    public class ToolboxControl : UserControl
    {
        public string Caption { get { return Text; } set { Text = value; } }
        public ToolboxOptionsBehavior OptionsBehavior { get; } = new ToolboxOptionsBehavior();
        public ToolboxOptionsView OptionsView { get; } = new ToolboxOptionsView();
        public int SelectedGroupIndex { get; set; }
    }
}
