// Stand-in for the application framework's view-item appearance (DevExpress.ExpressApp.Editors:
// the enabled state, visibility and colours that conditional-appearance rules give a view item).
// A stand-in: the values are kept on the item and passed on to its control when it has one.
using System.Drawing;

namespace DevExpress.ExpressApp.Editors
{
    public abstract partial class ViewItem
    {
        bool enabled = true;
        ViewItemVisibility visibility;
        Color backColor = Color.Empty, fontColor = Color.Empty;
        public bool Enabled { get { return enabled; } set { enabled = value; ApplyAppearance(); } }
        public ViewItemVisibility Visibility { get { return visibility; } set { visibility = value; ApplyAppearance(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; ApplyAppearance(); } }
        public Color FontColor { get { return fontColor; } set { fontColor = value; ApplyAppearance(); } }

        internal void ApplyAppearance()
        {
            if (Control == null) return;
            Control.Enabled = enabled && (!(this is PropertyEditor p) || p.AllowEdit);
            Control.Visible = visibility == ViewItemVisibility.Show;
            Control.BackColor = backColor.IsEmpty ? SystemColors.Window : backColor;
            Control.ForeColor = fontColor.IsEmpty ? SystemColors.WindowText : fontColor;
        }
    }
}
