// Stand-in for members of the application framework's controllers, object spaces and dialogs
// (DevExpress.ExpressApp: ViewController.ObjectSpace, IObjectSpace.Owner, GetObjects(Type), Delete(IList);
// DevExpress.ExpressApp.Actions: DialogControllerAcceptingEventArgs.AcceptActionArgs).
// A stand-in written from the program's calls.
using System;
using System.Collections;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp
{
    public partial class ViewController
    {
        /// <summary>The object space of the controller's view.</summary>
        public IObjectSpace ObjectSpace { get { return View?.ObjectSpace; } }
    }

    public partial interface IObjectSpace
    {
        /// <summary>The view the object space was made for (the first view shown on it).</summary>
        object Owner { get; set; }
        IList GetObjects(Type type);
        void Delete(IList objects);
    }
}

namespace DevExpress.ExpressApp.Xpo
{
    public partial class XPObjectSpace
    {
        public object Owner { get; set; }
        public IList GetObjects(Type type) { Hook(); return new DevExpress.Xpo.XPCollection(Session, type); }
        public void Delete(IList objects) { Session.Delete(objects); }
    }
}

namespace DevExpress.ExpressApp.Actions
{
    public partial class DialogControllerAcceptingEventArgs
    {
        /// <summary>The OK action's arguments: the popup view's current and selected objects.</summary>
        public SimpleActionExecuteEventArgs AcceptActionArgs { get; internal set; }
    }
}
