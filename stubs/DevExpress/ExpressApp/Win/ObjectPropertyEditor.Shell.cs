// Stand-in for the application framework's editor of a referenced object shown in place
// (DevExpress.ExpressApp.Win.Editors.ObjectPropertyEditor). A stand-in written from the program's
// calls: its edit permission as a list of reasons, and the event raised when its control is made.
using System;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors
{
    public class ObjectPropertyEditor : DXPropertyEditor
    {
        public ObjectPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new BoolList AllowEdit { get; } = new BoolList();
        public event EventHandler<EventArgs> ControlCreated;
        protected override object CreateControlCore()
        {
            var control = base.CreateControlCore();
            ControlCreated?.Invoke(this, EventArgs.Empty);
            return control;
        }
    }
}
