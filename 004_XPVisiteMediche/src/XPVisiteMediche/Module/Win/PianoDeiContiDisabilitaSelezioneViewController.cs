/*
 * Stops the user from choosing certain tree rows in the "ConnectedConto" lookup of detail views
 * for IPianoDeicontiRicercaConto objects. On activation it waits for the lookup control to be
 * built, then hooks its QueryCloseUp and CloseUp events. Both handlers check the picked value's
 * runtime type name, keep the popup open and reject the value. Deactivation removes every
 * subscription.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LanriVia.Module.BusinessObjects;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win
{
    public partial class PianoDeiContiDisabilitaSelezioneViewController : ViewController<DetailView>
    {
        public PianoDeiContiDisabilitaSelezioneViewController()
        {
            InitializeComponent();
            // The controller activates only for detail views whose object type matches or
            // implements this interface.
            TargetObjectType = typeof(IPianoDeicontiRicercaConto);
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            LookupPropertyEditor editor = View.FindItem("ConnectedConto") as LookupPropertyEditor;

            // If the view has no "ConnectedConto" item, or it is not a lookup editor, the
            // controller adds nothing.
            if (object.Equals(editor, null))
            {
                return;
            }

            // The control may not exist yet at activation, so its handlers are attached once it is
            // created.
            editor.ControlCreated += lookupEditor_ControlCreated;
        }
        private void lookupEditor_ControlCreated(object sender, EventArgs e)
        {
            LookupPropertyEditor editor = (LookupPropertyEditor)sender;

            editor.Control.QueryCloseUp += Control_QueryCloseUp;
            editor.Control.CloseUp += Control_CloseUp;
        }
        
        void Control_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
           ITreeNode source;

            source = e.Value as ITreeNode;

            // Only the class name is compared, ignoring namespace; refusing the value leaves the
            // previous selection in place.
            if (source != null && (source.GetType().Name == "TreeNode" || source.GetType().Name == "ConnectedConto"))
            {
                e.AcceptValue = false;
            }
        }
        void Control_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ITreeNode ResultValue;

            ResultValue = ((LookupEdit)sender).PopupForm.ResultValue as ITreeNode;

            if (ResultValue != null && (ResultValue.GetType().Name == "TreeNode" || ResultValue.GetType().Name == "ConnectedConto"))
            {
                // Cancelling keeps the popup open so another row can be chosen.
                e.Cancel = true;
            }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            LookupPropertyEditor editor = View.FindItem("ConnectedConto") as LookupPropertyEditor;

            if (!object.Equals(editor, null))
            {
                editor.ControlCreated -= lookupEditor_ControlCreated;

                // The control may never have been created, so its events are unhooked only when it
                // exists.
                if (editor.Control != null)
                {
                    editor.Control.QueryCloseUp -= Control_QueryCloseUp;
                    editor.Control.CloseUp -= Control_CloseUp;
                }
            }
        }
    }
}
