// Stand-in for members of the application framework's controllers, views and bool lists
// (DevExpress.ExpressApp: Controller.RegisterActions, ViewController.TypeOfView, View.ObjectSpace,
// View.ObjectTypeInfo, BoolList.SetItemValue). A stand-in written from the program's calls.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp
{
    public abstract partial class Controller
    {
        /// <summary>Takes the actions a designer put in the container as this controller's actions.</summary>
        protected void RegisterActions(IContainer container)
        {
            if (container == null) return;
            foreach (ActionBase action in container.Components.OfType<ActionBase>().Where(a => !Actions.Contains(a))) { Actions.Add(action); action.Controller = this; }
        }
    }

    public partial class ViewController
    {
        /// <summary>The class of view the controller is meant for, as the designer sets it.</summary>
        public Type TypeOfView { get; set; }
    }

    public abstract partial class View
    {
        public IObjectSpace ObjectSpace { get { return (this as ObjectView)?.ObjectSpace ?? (this as DashboardView)?.ObjectSpace; } }
        public ITypeInfo ObjectTypeInfo { get { return (this as ObjectView)?.ObjectTypeInfo; } }
    }

    public partial class BoolList
    {
        public void SetItemValue(string key, bool value) { this[key] = value; }
    }
}
