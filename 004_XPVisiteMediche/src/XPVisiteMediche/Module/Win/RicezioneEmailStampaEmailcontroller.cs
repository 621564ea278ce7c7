/*
 * Defines a view controller that offers one image-only "Stampa E-mail" action on detail views
 * whose single current object implements IStampaEmail. The constructor builds the action,
 * registers it with the framework and then limits the controller to that object type. The
 * lifecycle overrides only call the base controller. The components container owns the action and
 * is disposed along with the controller.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using System.Windows.Forms;
using MailBee.Mime;
using MailBee.ImapMail;
using MailBee.SmtpMail;

namespace XPVisiteMediche.Module.Win
{
    public partial class RicezioneEmailStampaEmailcontroller : ViewController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RicezioneEmailStampaEmailcontroller()
        {
            // InitializeComponent must run first because it creates the container and the action;
            // registering before it would pass a null container.
            InitializeComponent();
            this.RegisterActions(this.components);
            // Combined with the detail-view setting made in InitializeComponent, this limits
            // activation to detail views of IStampaEmail objects.
            this.TargetObjectType = typeof(IStampaEmail);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnActivated()
        {
            base.OnActivated();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is null if InitializeComponent never ran. Disposing it also disposes
            // the action it holds.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StampaEmail = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).Caption = (("Stampa E-mail"));
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).Category = (("Category"));
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).ConfirmationMessage = (null);
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).Id = (("StampaEmail"));
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).ImageName = (("editor_preview_zoom"));
            this.StampaEmail.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).Shortcut = (null);
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).Tag = (null);
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).TargetObjectsCriteria = null;
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).TargetViewId = (null);
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).ToolTip = (("Stampa E-mail"));
            ((DevExpress.ExpressApp.Actions.ActionBase)this.StampaEmail).TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.StampaEmail.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.StampaEmail_Execute);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }
        #endregion
    }
}
