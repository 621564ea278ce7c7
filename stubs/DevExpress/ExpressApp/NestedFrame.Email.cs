// Stand-in for the closing of a nested list's frame with its master view (DevExpress.ExpressApp.NestedFrame).
// A stand-in: when the nested list's control goes with the master detail view's controls, the frame is
// disposed, so its controllers leave the nested view.
namespace DevExpress.ExpressApp
{
    public partial class NestedFrame
    {
        protected override void OnViewShown()
        {
            base.OnViewShown();
            System.Windows.Forms.Control control = View?.Control;
            if (control == null) return;
            System.EventHandler close = null;
            close = (s, e) => { control.Disposed -= close; Dispose(); };
            control.Disposed += close;
        }
    }
}
