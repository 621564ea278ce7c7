// Stand-in for the application framework's system module (DevExpress.ExpressApp.SystemModule):
// navigation, New, Save, Delete, open-the-current-object and Log Off controllers (with the
// security's password controllers). A stand-in written from the program's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.SystemModule
{
    public sealed class SystemModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes()
        {
            return new[] { typeof(ShowNavigationItemController), typeof(NewObjectViewController), typeof(Win.SystemModule.WinModificationsController),
                typeof(DeleteObjectsViewController), typeof(ListViewProcessCurrentObjectController), typeof(LogoffController),
                typeof(Security.ChangePasswordController), typeof(Security.ResetPasswordController) };
        }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return new[] { typeof(Updating.ModuleInfo) }; }
    }

    /// <summary>Log Off on the main window, while the authentication allows it: the application closes the windows, logs off and asks for a logon again.</summary>
    public class LogoffController : WindowController
    {
        public LogoffController()
        {
            TargetWindowType = WindowType.Main;
            logoffAction = new SimpleAction(this, "Logoff", PredefinedCategory.Unspecified) { Caption = "Log Off" };
            logoffAction.Execute += (s, e) => Application.Logoff();
        }
        readonly SimpleAction logoffAction;
        protected override void OnActivated() { base.OnActivated(); logoffAction.Active["IsLogoffEnabled"] = (Application.Security as Security.SecurityStrategy)?.Authentication.IsLogoffEnabled == true; }
    }

    public class CustomShowNavigationItemEventArgs : EventArgs
    {
        public CustomShowNavigationItemEventArgs(SingleChoiceActionExecuteEventArgs args) { ActionArguments = args; }
        public SingleChoiceActionExecuteEventArgs ActionArguments { get; }
        public bool Handled { get; set; }
    }

    /// <summary>The main window's navigation: one item per model navigation item; running one shows its view in the window.</summary>
    public class ShowNavigationItemController : WindowController
    {
        public ShowNavigationItemController()
        {
            TargetWindowType = WindowType.Main;
            ShowNavigationItemAction = new SingleChoiceAction(this, "ShowNavigationItem", PredefinedCategory.View) { Caption = "Navigation" };
            ShowNavigationItemAction.Execute += (s, e) =>
            {
                var args = new CustomShowNavigationItemEventArgs(e);
                CustomShowNavigationItem?.Invoke(this, args);
                if (args.Handled) return;
                var modelView = (e.SelectedChoiceActionItem?.Data as IModelNavigationItem)?.View;
                if (modelView == null) return;
                e.ShowViewParameters.CreatedView = Application.ProcessShortcut(modelView);
                e.ShowViewParameters.TargetWindow = TargetWindow.Current;
            };
        }
        public SingleChoiceAction ShowNavigationItemAction { get; }
        public event EventHandler<CustomShowNavigationItemEventArgs> CustomShowNavigationItem;

        protected override void OnActivated()
        {
            base.OnActivated();
            ShowNavigationItemAction.Items.Clear();
            var root = (Application.Model as IModelApplicationNavigationItems)?.NavigationItems;
            if (root != null) Fill(ShowNavigationItemAction.Items, root.Items);
        }

        static void Fill(ChoiceActionItemCollection items, IModelNavigationItems nodes)
        {
            foreach (var node in nodes.Where(n => n.Visible))
            {
                var item = new ChoiceActionItem(node.Id, node.Caption ?? node.Id, node) { ImageName = node.ImageName };
                if (node.Items != null) Fill(item.Items, node.Items);
                items.Add(item);
            }
        }

        /// <summary>Every navigation item at any depth, in order.</summary>
        public IEnumerable<ChoiceActionItem> AllItems { get { return Flatten(ShowNavigationItemAction.Items); } }
        static IEnumerable<ChoiceActionItem> Flatten(IEnumerable<ChoiceActionItem> items) { return items.SelectMany(i => new[] { i }.Concat(Flatten(i.Items))); }
    }

    public class ObjectCreatedEventArgs : EventArgs
    {
        public ObjectCreatedEventArgs(object createdObject, IObjectSpace objectSpace) { CreatedObject = createdObject; ObjectSpace = objectSpace; }
        public object CreatedObject { get; }
        public IObjectSpace ObjectSpace { get; }
    }

    /// <summary>New: a new object of the chosen class (the view's or a descendant's) in a new object space (a nested list's: in the list's
    /// object space, added to its collection), shown in its detail view.</summary>
    public class NewObjectViewController : ViewController<ObjectView>
    {
        public NewObjectViewController()
        {
            NewObjectAction = new SingleChoiceAction(this, "New", PredefinedCategory.ObjectsCreation) { Caption = "New" };
            NewObjectAction.Execute += (s, e) =>
            {
                Type type = e.SelectedChoiceActionItem?.Data as Type ?? View.ObjectTypeInfo.Type;
                var space = View.IsRoot ? Application.CreateObjectSpace() : View.ObjectSpace;
                object obj = space.CreateObject(type);
                if (!View.IsRoot) (View as ListView)?.CollectionSource.Add(obj);
                ObjectCreated?.Invoke(this, new ObjectCreatedEventArgs(obj, space));
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(space, obj, View.IsRoot);
            };
        }
        public SingleChoiceAction NewObjectAction { get; }
        public event EventHandler<ObjectCreatedEventArgs> ObjectCreated;
        protected override void OnActivated()
        {
            base.OnActivated();
            NewObjectAction.Items.Clear();
            // the view's class first, then its descendants in the model; abstract classes cannot be made
            Type type = View.ObjectTypeInfo.Type;
            foreach (Type t in new[] { type }.Concat(Application.Model.BOModel.Select(c => c.TypeInfo.Type).Where(t => t != type && type.IsAssignableFrom(t))).Where(t => !t.IsAbstract))
                NewObjectAction.Items.Add(new ChoiceActionItem(t.Name, t.Name, t));
            NewObjectAction.Active["AllowNew"] = View.AllowNew;
        }
    }

    public enum ModificationsHandlingMode { AutoCommit, Confirmation, AutoRollback }

    /// <summary>Save: commits the view's object space (a detail view's, or a list view's changed through its editor).</summary>
    public class ModificationsController : ViewController<ObjectView>
    {
        public ModificationsController()
        {
            SaveAction = new SimpleAction(this, "Save", PredefinedCategory.Save) { Caption = "Save" };
            SaveAction.Execute += (s, e) => View.ObjectSpace.CommitChanges();
            SaveAndCloseAction = new SimpleAction(this, "SaveAndClose", PredefinedCategory.Save) { Caption = "Save and Close" };
            SaveAndCloseAction.Execute += (s, e) => { View.ObjectSpace.CommitChanges(); View.Close(); };
            CancelAction = new SimpleAction(this, "Cancel", PredefinedCategory.Edit) { Caption = "Cancel" };
            CancelAction.Execute += (s, e) => { View.ObjectSpace.Refresh(); View.Refresh(); };
        }
        public SimpleAction SaveAction { get; }
        public SimpleAction SaveAndCloseAction { get; }
        public SimpleAction CancelAction { get; }
        /// <summary>What closing the view's window does with changes not saved (WinModificationsController): Confirmation unless a controller sets another.</summary>
        public ModificationsHandlingMode ModificationsHandlingMode { get; set; } = ModificationsHandlingMode.Confirmation;
    }

    /// <summary>Delete: deletes the selected objects and commits (a root view) the view's object space.</summary>
    public class DeleteObjectsViewController : ViewController<ObjectView>
    {
        public DeleteObjectsViewController()
        {
            DeleteAction = new SimpleAction(this, "Delete", PredefinedCategory.Edit) { Caption = "Delete", SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects };
            DeleteAction.Execute += (s, e) =>
            {
                foreach (var o in e.SelectedObjects.Cast<object>().ToList()) View.ObjectSpace.Delete(o);
                if (View.IsRoot) View.ObjectSpace.CommitChanges();
                View.Refresh();
            };
        }
        public SimpleAction DeleteAction { get; }
        protected override void OnActivated() { base.OnActivated(); DeleteAction.Active["AllowDelete"] = View.AllowDelete; }
    }

    public class CustomProcessListViewSelectedItemEventArgs : EventArgs
    {
        public CustomProcessListViewSelectedItemEventArgs(SimpleActionExecuteEventArgs innerArgs) { InnerArgs = innerArgs; }
        public SimpleActionExecuteEventArgs InnerArgs { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Open: the list view's current object in its detail view, on a new object space.</summary>
    public class ListViewProcessCurrentObjectController : ViewController<ListView>
    {
        public ListViewProcessCurrentObjectController()
        {
            ProcessCurrentObjectAction = new SimpleAction(this, "ListViewShowObject", PredefinedCategory.Edit) { Caption = "Open", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            ProcessCurrentObjectAction.Execute += (s, e) =>
            {
                var args = new CustomProcessListViewSelectedItemEventArgs(e);
                CustomProcessSelectedItem?.Invoke(this, args);
                if (args.Handled) return;
                var space = Application.CreateObjectSpace();
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(space, space.GetObject(e.CurrentObject), true);
            };
        }
        public SimpleAction ProcessCurrentObjectAction { get; }
        public event EventHandler<CustomProcessListViewSelectedItemEventArgs> CustomProcessSelectedItem;
    }
}
