using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win
{
    public partial class CustomNumberEditor
    {
        /// <summary>A click in the number selects it all, so that typing replaces it.</summary>
        void CustomNumberEditor_MouseUp(object sender, MouseEventArgs e) { (sender as TextBoxBase)?.SelectAll(); }

        /// <summary>The same in the list's in-place editor.</summary>
        void CustomNumberEditor_MouseUpListView(object sender, MouseEventArgs e) { (sender as TextBoxBase)?.SelectAll(); }
    }
}
