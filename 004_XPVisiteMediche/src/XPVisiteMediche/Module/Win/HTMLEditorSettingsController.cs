/*
 * In edit-mode detail views, each HTML property editor gets its browser context menu turned on and
 * a key handler that replaces a plain Return with two further keystrokes. Deactivation detaches
 * that handler from the same editors, so both steps must see the view in the same edit mode.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.HtmlPropertyEditor.Win;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;

namespace XPVisiteMediche.Module.Win
{
    public class HTMLEditorSettingsController : ViewController<DetailView>
    {
        public HTMLEditorSettingsController()
		{
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Read-only views are skipped, so nothing is attached and nothing needs detaching
            // later.
            if(View.ViewEditMode == ViewEditMode.Edit)
            {
                foreach(HtmlPropertyEditor editor in View.GetItems<HtmlPropertyEditor>
        ())
                {
                    HtmlEditor
                    htmlEditor = (HtmlEditor) editor.Editor;
                    // Editors whose control is not yet created are skipped.
                    if(htmlEditor != null)
                    {
                        htmlEditor.BrowserControl.IsWebBrowserContextMenuEnabled = true;
                        htmlEditor.BrowserControl.PreviewKeyDown += new PreviewKeyDownEventHandler
(BrowserControl_PreviewKeyDown);
                    }
                }
            }
        }
        void BrowserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData includes modifier flags, so Shift+Return or Ctrl+Return do not match and
            // pass through unchanged.
            if(e.KeyData == Keys.Return)
            {
                // In SendKeys syntax "%" means Alt, so Alt+Insert is queued to the active window
                // before Enter.
                SendKeys.Send("%{INSERT}");
                SendKeys.Send("{ENTER}");
            }
        }
        protected override void OnDeactivated()
        {
            if(View.ViewEditMode == ViewEditMode.Edit)
            {
                foreach(HtmlPropertyEditor editor in View.GetItems<HtmlPropertyEditor
        >())
                {
                    HtmlEditor
                    htmlEditor = (HtmlEditor) editor.Editor;
                    if(htmlEditor != null)
                    {
                        // A new delegate instance still removes the earlier one because delegates
                        // compare equal by target and method.
                        htmlEditor.BrowserControl.PreviewKeyDown -= new PreviewKeyDownEventHandler
(BrowserControl_PreviewKeyDown);
                    }
                }
            }
            base.OnDeactivated();
        }
}
}
