using LanriVia.Module.BusinessObjects;
using LanriVia.Module.BusinessObjects.Tabelle.Finanze;
using LanriVia.Module.BusinessObjects.Tabelle.Az;

namespace XPVisiteMediche.Module.Win
{
    partial class MovimentoIncassoPagamentoSaldiLVViewController2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.MostraSaldiAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.FiltraContoAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.TipoMovimentoAction1 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.FiltraClientiAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.FiltraFornitoriAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.FiltraAltriAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.ResettaFiltroAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // MostraSaldiAction1
            // 
            this.MostraSaldiAction1.Caption = "Ricostruisci saldi";
            this.MostraSaldiAction1.Category = "View";
            this.MostraSaldiAction1.ConfirmationMessage = null;
            this.MostraSaldiAction1.Id = "MostraSaldiAction";
            this.MostraSaldiAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.MostraSaldiAction1.TargetObjectType = typeof(MovimentoIncassoPagamento);
            this.MostraSaldiAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.MostraSaldiAction1.ToolTip = "Saldi re recupero alla data corrente";
            this.MostraSaldiAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.MostraSaldiAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.MostraSaldiAction1_Execute);
            // 
            // FiltraContoAction1
            // 
            this.FiltraContoAction1.AcceptButtonCaption = null;
            this.FiltraContoAction1.CancelButtonCaption = null;
            this.FiltraContoAction1.Caption = "Filtra per conto";
            this.FiltraContoAction1.Category = "View";
            this.FiltraContoAction1.ConfirmationMessage = null;
            this.FiltraContoAction1.Id = "FiltraContoAction";
            this.FiltraContoAction1.ImageName = "Actions_Filter";
            this.FiltraContoAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.FiltraContoAction1.TargetObjectType = typeof(MovimentoIncassoPagamento);
            this.FiltraContoAction1.ToolTip = null;
            this.FiltraContoAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.FiltraContoAction1_CustomizePopupWindowParams);
            this.FiltraContoAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.FiltraContoAction1_Execute);
            // 
            // TipoMovimentoAction1
            // 
            this.TipoMovimentoAction1.Caption = "Seleziona tipo movimenti";
            this.TipoMovimentoAction1.Category = "View";
            this.TipoMovimentoAction1.ConfirmationMessage = null;
            this.TipoMovimentoAction1.Id = "TipoMovimentoAction";
            choiceActionItem1.Caption = "Entrate e uscite";
            choiceActionItem1.Data = "E+U";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "Solo entrate";
            choiceActionItem2.Data = "E";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.Caption = "Solo uscite";
            choiceActionItem3.Data = "U";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.TipoMovimentoAction1.Items.Add(choiceActionItem1);
            this.TipoMovimentoAction1.Items.Add(choiceActionItem2);
            this.TipoMovimentoAction1.Items.Add(choiceActionItem3);
            this.TipoMovimentoAction1.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.TipoMovimentoAction1.ImageName = null;
            this.TipoMovimentoAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.TipoMovimentoAction1.ToolTip = null;
            this.TipoMovimentoAction1.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.TipoMovimentoAction1_Execute);
            // 
            // FiltraClientiAction1
            // 
            this.FiltraClientiAction1.AcceptButtonCaption = null;
            this.FiltraClientiAction1.CancelButtonCaption = null;
            this.FiltraClientiAction1.Caption = "Filtra clienti";
            this.FiltraClientiAction1.Category = "View";
            this.FiltraClientiAction1.ConfirmationMessage = null;
            this.FiltraClientiAction1.Id = "FiltraClientiAction";
            this.FiltraClientiAction1.ImageName = "Cliente";
            this.FiltraClientiAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.FiltraClientiAction1.ToolTip = null;
            this.FiltraClientiAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.FiltraClientiAction1_CustomizePopupWindowParams);
            this.FiltraClientiAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.FiltraClientiAction1_Execute);
            // 
            // FiltraFornitoriAction1
            // 
            this.FiltraFornitoriAction1.AcceptButtonCaption = null;
            this.FiltraFornitoriAction1.CancelButtonCaption = null;
            this.FiltraFornitoriAction1.Caption = "Filtra fornitori";
            this.FiltraFornitoriAction1.Category = "View";
            this.FiltraFornitoriAction1.ConfirmationMessage = null;
            this.FiltraFornitoriAction1.Id = "FiltraFornitoriAction";
            this.FiltraFornitoriAction1.ImageName = "Fornitore";
            this.FiltraFornitoriAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.FiltraFornitoriAction1.ToolTip = null;
            this.FiltraFornitoriAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.FiltraFornitoriAction1_CustomizePopupWindowParams);
            this.FiltraFornitoriAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.FiltraFornitoriAction1_Execute);
            // 
            // FiltraAltriAction1
            // 
            this.FiltraAltriAction1.AcceptButtonCaption = null;
            this.FiltraAltriAction1.CancelButtonCaption = null;
            this.FiltraAltriAction1.Caption = "Filtra altri conti";
            this.FiltraAltriAction1.Category = "View";
            this.FiltraAltriAction1.ConfirmationMessage = null;
            this.FiltraAltriAction1.Id = "FiltraAltriAction";
            this.FiltraAltriAction1.ImageName = "ContiPerFiltroRicerca";
            this.FiltraAltriAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.FiltraAltriAction1.ToolTip = null;
            this.FiltraAltriAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.FiltraAltriAction1_CustomizePopupWindowParams);
            this.FiltraAltriAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.FiltraAltriAction1_Execute);
            // 
            // ResettaFiltroAction1
            // 
            this.ResettaFiltroAction1.Caption = "Reset filtro";
            this.ResettaFiltroAction1.Category = "View";
            this.ResettaFiltroAction1.ConfirmationMessage = null;
            this.ResettaFiltroAction1.Id = "ResettaFiltroAction";
            this.ResettaFiltroAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.ResettaFiltroAction1.ToolTip = null;
            this.ResettaFiltroAction1.ImageName = null;
            this.ResettaFiltroAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ResettaFiltroAction1_Execute);
            // 
            // MovimentoIncassoPagamentoSaldiLVViewController2
            // 
            this.TargetObjectType = typeof(MovimentoIncassoPagamento);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction MostraSaldiAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction FiltraContoAction1;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction TipoMovimentoAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction FiltraClientiAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction FiltraFornitoriAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction FiltraAltriAction1;
        private DevExpress.ExpressApp.Actions.SimpleAction ResettaFiltroAction1;
    }
}
