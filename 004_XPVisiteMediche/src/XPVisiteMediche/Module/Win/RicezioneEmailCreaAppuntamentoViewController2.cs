/*
 * Adds a "Crea Appuntamento" action to root views of RicezioneEmail objects. For the one selected
 * email, the action builds a new all-day Appuntamenti dated today and opens it in a new window.
 * InitializeComponent creates the action and wires its Execute event to the handler. The handler
 * fills the appointment from the email's subject, sender and receipt date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.Win {
    public class RicezioneEmailCreaAppuntamentoViewController2 : ViewController {
        public RicezioneEmailCreaAppuntamentoViewController2() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// The casts of e.CurrentObject hold because the action targets RicezioneEmail and requires
        /// exactly one selected object.
        /// </summary>
        private void CreaAppuntamentosimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e) {
            XafApplication app = this.Application;
            // The appointment is created in a fresh object space, separate from the email view's,
            // so it is not part of that view's pending changes.
            var ir = app.CreateObjectSpace();
            XPObjectSpace xoSpace = (XPObjectSpace)ir;
            var session = xoSpace.Session;

            Appuntamenti app1 = ir.CreateObject<Appuntamenti>();
            app1.StartOn = DateTime.Today;
            app1.Subject = ((RicezioneEmail)e.CurrentObject).Oggetto;
            app1.AllDay = true;
            // For sender X received at T the description reads X, a line break, T and a line
            // break, with T formatted by the current culture.
            app1.Description = string.Format("{0}\n{1}\n"
                , ((RicezioneEmail)e.CurrentObject).Mittente
                , ((RicezioneEmail)e.CurrentObject).DataRicezione);
            
            ShowViewParameters svp = new ShowViewParameters();
            // The detail view is built on the same object space ir, which is what lets it show
            // app1.
            svp.CreatedView = app.CreateDetailView(ir, app1);
            svp.TargetWindow = TargetWindow.NewWindow;
            svp.Context = TemplateContext.View;
            svp.CreateAllControllers = true;
            app.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
        }

#region Dispose - For internal use

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.CreaAppuntamentosimpleAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // CreaAppuntamentosimpleAction1
            // 
            this.CreaAppuntamentosimpleAction1.Caption = "Crea Appuntamento";
            this.CreaAppuntamentosimpleAction1.ConfirmationMessage = null;
            this.CreaAppuntamentosimpleAction1.Id = "e6a65af4-138a-461b-bdce-de20d5a9eaae";
            this.CreaAppuntamentosimpleAction1.ImageName = "Actions_ListView";
            this.CreaAppuntamentosimpleAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.CreaAppuntamentosimpleAction1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.CreaAppuntamentosimpleAction1.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.CreaAppuntamentosimpleAction1.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.CreaAppuntamentosimpleAction1.ToolTip = "Zoccolonizza Massivo";
            this.CreaAppuntamentosimpleAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CreaAppuntamentosimpleAction1_Execute);
            // 
            // RicezioneEmailCreaAppuntamentoViewController
            // 
            this.Actions.Add(this.CreaAppuntamentosimpleAction1);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction CreaAppuntamentosimpleAction1;

#endregion
    }
}
