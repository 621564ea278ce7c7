using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win
{
    public partial class ChiusureCasseNavigationArrowViewController
    {
        /// <summary>The arrow keys move between the editors: Down to the next one, Up to the previous one.</summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            Control control = (Control)sender;
            if ((e.KeyCode != Keys.Down && e.KeyCode != Keys.Up) || control.Parent == null)
                return;
            control.Parent.SelectNextControl(control, e.KeyCode == Keys.Down, true, true, true);
            e.Handled = true;
        }
    }
}
