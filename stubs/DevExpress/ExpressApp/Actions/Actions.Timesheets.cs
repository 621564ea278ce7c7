// Stand-in for members of the application framework's actions, dialogs, types info and object
// spaces (DevExpress.ExpressApp.Actions: ActionBase.ShortCaption/ActionMeaning,
// SingleChoiceAction.DefaultItemMode, ChoiceActionItem.Shortcut; SystemModule.DialogController.CanCloseWindow;
// DC.ITypeInfo.Implements; IObjectSpace.GetObjectByKey(Type, object); XtraEditors.BaseEdit).
// A stand-in written from the program's calls.
using System;

namespace DevExpress.ExpressApp.Actions
{
    public enum ActionMeaning { Unknown, Accept, Cancel }

    public abstract partial class ActionBase
    {
        public string ShortCaption { get; set; }
        public ActionMeaning ActionMeaning { get; set; }
    }

    public partial class SingleChoiceAction
    {
        public DefaultItemMode DefaultItemMode { get; set; }
    }

    public partial class ChoiceActionItem
    {
        public string Shortcut { get; set; }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    public partial class DialogController
    {
        /// <summary>Whether OK closes the popup (kept; the popup stand-in closes on OK).</summary>
        public bool CanCloseWindow { get; set; } = true;
    }
}

namespace DevExpress.ExpressApp
{
    public static class TypeInfoImplementsExtensions
    {
        /// <summary>Whether the type is, derives from or implements T.</summary>
        public static bool Implements<T>(this DC.ITypeInfo typeInfo) { return typeInfo != null && typeof(T).IsAssignableFrom(typeInfo.Type); }
    }
}

namespace DevExpress.ExpressApp
{
    public partial interface IObjectSpace
    {
        object GetObjectByKey(Type objectType, object key);
    }
}

namespace DevExpress.ExpressApp.Xpo
{
    public partial class XPObjectSpace
    {
        public object GetObjectByKey(Type objectType, object key) { return Session.GetObjectByKey(objectType, key); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>An editor control holding a value.</summary>
    public class BaseEdit : System.Windows.Forms.Control
    {
        public object EditValue { get; set; }
    }
}
