// Stand-in for the application framework's HTML property editor for Windows
// (DevExpress.ExpressApp.HtmlPropertyEditor.Win: HtmlPropertyEditor, HtmlEditor). A stand-in in
// plain WinForms written from the program's calls: the editor's control holds a web browser that
// shows the property's HTML text.
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;

namespace DevExpress.ExpressApp.HtmlPropertyEditor.Win
{
    public class HtmlEditor : UserControl
    {
        public HtmlEditor() { BrowserControl = new WebBrowser { Dock = DockStyle.Fill }; Controls.Add(BrowserControl); }
        public WebBrowser BrowserControl { get; }
    }

    public class HtmlPropertyEditor : WinPropertyEditor
    {
        public HtmlPropertyEditor(System.Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public HtmlEditor Editor { get { return Control as HtmlEditor; } }
        protected override object CreateControlCore()
        {
            var editor = new HtmlEditor();
            editor.BrowserControl.DocumentText = System.Convert.ToString(PropertyValue);
            return editor;
        }
    }
}
