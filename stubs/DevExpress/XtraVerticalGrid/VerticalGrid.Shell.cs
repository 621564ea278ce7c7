// Stand-in for the vendor's vertical and property grids (DevExpress.XtraVerticalGrid: VGridControlBase,
// PropertyGridControl; DevExpress.XtraVerticalGrid.Rows: VGridOptionsMenu). A stand-in in plain
// WinForms written from the program's calls: a plain control whose border follows its border style,
// with the menu option the code sets.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridOptionsMenu
    {
        public bool EnableContextMenu { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControlBase : UserControl
    {
        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class PropertyGridControl : VGridControlBase
    {
        public Rows.VGridOptionsMenu OptionsMenu { get; } = new Rows.VGridOptionsMenu();
    }
}
