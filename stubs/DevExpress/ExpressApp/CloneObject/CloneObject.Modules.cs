// Stand-in for the application framework's clone-object module (DevExpress.ExpressApp.CloneObject:
// CloneObjectModule, CloneObjectViewController). A stand-in: on views of classes the model marks
// cloneable, Clone copies the current object (Cloner: no key, no NonCloneable members) into a new
// object space and shows the copy in its detail view, unsaved.
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.CloneObject
{
    public sealed class CloneObjectModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(CloneObjectViewController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }

    public class CloneObjectViewController : ViewController<ObjectView>
    {
        public CloneObjectViewController()
        {
            CloneObjectAction = new SingleChoiceAction(this, "CloneObject", PredefinedCategory.RecordEdit) { Caption = "Clone", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            CloneObjectAction.Execute += (s, e) =>
            {
                IObjectSpace space = Application.CreateObjectSpace();
                object copy = new Cloner().CloneTo(space.GetObject(e.CurrentObject), (Type)e.SelectedChoiceActionItem.Data);
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(space, copy, true);
                e.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
            };
        }
        public SingleChoiceAction CloneObjectAction { get; }

        protected override void OnActivated()
        {
            base.OnActivated();
            CloneObjectAction.Items.Clear();
            CloneObjectAction.Items.Add(new ChoiceActionItem(View.ObjectTypeInfo.Name, View.ObjectTypeInfo.Type));
            CloneObjectAction.Active["IsCloneable"] = (View.Model?.ModelClass as IModelClassCloneable)?.IsCloneable == true;
        }
    }
}
