// Stand-in for the application framework's validation module (DevExpress.ExpressApp.Validation):
// the module gives the validator the application (for the model's message templates) and a
// controller that checks the "Save" rules of the objects a view's object space is about to save,
// and the "DialogOK" rules of a popup's object when its OK is pressed. A stand-in: a broken rule
// stops the commit (or the OK) with a ValidationException.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Validation
{
    public sealed class ValidationModule : ModuleBase
    {
        public override void Setup(XafApplication application)
        {
            base.Setup(application);
            Validator.RuleSet.Application = application;
        }
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(PersistenceValidationController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }

    /// <summary>Before the view's object space commits: the objects to save are checked in the Save context.
    /// Before the OK of a popup that the frame's actions open: the popup's object is checked in the DialogOK context.</summary>
    public class PersistenceValidationController : ViewController<ObjectView>
    {
        IObjectSpace space;
        List<PopupWindowShowAction> popups;
        protected override void OnActivated()
        {
            base.OnActivated();
            space = View.ObjectSpace;
            space.Committing += ObjectSpace_Committing;
            popups = Frame.Controllers.SelectMany(c => c.Actions).OfType<PopupWindowShowAction>().ToList();
            foreach (var a in popups) a.CustomizePopupWindowParams += Popup_CustomizePopupWindowParams;
        }
        protected override void OnDeactivated()
        {
            space.Committing -= ObjectSpace_Committing;
            foreach (var a in popups) a.CustomizePopupWindowParams -= Popup_CustomizePopupWindowParams;
            base.OnDeactivated();
        }
        // Runs after the program's handler has made the popup's view, and before the action ties its Execute to OK.
        void Popup_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            var view = e.View as DetailView;
            if (view == null || e.DialogController == null) return;
            e.DialogController.Accepting += (s, a) =>
            {
                var result = Validator.RuleSet.ValidateTarget(view.ObjectSpace, view.CurrentObject, "DialogOK");
                if (result.State == ValidationState.Invalid) throw new ValidationException(result);
            };
        }
        void ObjectSpace_Committing(object sender, CancelEventArgs e)
        {
            var toSave = ((XPObjectSpace)sender).Session.GetObjectsToSave().Cast<object>().ToList();
            var result = Validator.RuleSet.ValidateAllTargets((IObjectSpace)sender, toSave, DefaultContexts.Save);
            if (result.State == ValidationState.Invalid) throw new ValidationException(result);
        }
    }
}
