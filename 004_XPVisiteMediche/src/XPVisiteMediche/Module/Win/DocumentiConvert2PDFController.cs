/*
 * Adds four toolbar actions to root detail views of Documenti: save the document's images as a
 * PDF, attach that PDF to a new outgoing email, start a new email from existing attachments, and
 * open the PDF in the system viewer. The PDF actions first convert into the fixed temporary file
 * "Doc.pdf" under CALHelperClass.CALMyTMPPAth and delete it when done. The email actions build an
 * EmailSpedizione in a fresh object space, commit it, and show it in a new window. The two fields
 * hold resources that OnDeactivated releases: the last opened PDF copy and the last read mail
 * message.
 */
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using System.IO;
using XPVisiteMediche.Module.BusinessObjects;
using DevExpress.Xpo;
using MailBee.Mime;
using FileSystemData.BusinessObjects;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.Win
{
    public class DocumentiConvert2PDFController : ViewControllerDetailView
    {
        /// <summary>
        /// Path of the PDF copy opened by ApriInPDFAction; it must outlive the handler so the
        /// external viewer can read it, and OnDeactivated deletes it.
        /// </summary>
        string MyExportPDFFile;
        /// <summary>
        /// Mail message read from an archived email in EmailConAllegatiAction_Execute, kept here so
        /// OnDeactivated can dispose it.
        /// </summary>
        MailMessage msg;
        private System.ComponentModel.IContainer components;
        private SimpleAction EsportaInPDFAction;
        private SimpleAction EsportaInPDFeEmailAction;
        private SimpleAction EmailConAllegatiAction;
        private SimpleAction ApriInPDFAction;

        /// <summary>
        /// Starting with an empty path gives OnDeactivated a defined value even when
        /// ApriInPDFAction never ran.
        /// </summary>
        public DocumentiConvert2PDFController()
        {
            MyExportPDFFile = String.Empty;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the container holding the actions.
            RegisterActions(components);
        }

        /// <summary>
        /// A false result from the conversion shows a warning and stops before any dialog opens;
        /// otherwise the user picks a destination and the temp PDF is copied there.
        /// </summary>
        private void EsportaInPDFAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            if (!((Documenti) e.CurrentObject).ConvertiImmaginiInPDF(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf")))
            {
                XtraMessageBox.Show("Ci sono stati degli errori durante la conversione!", "Attenzione!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog c = new SaveFileDialog();

            try
            {
                c.DefaultExt = "pdf";
                c.InitialDirectory = @"c:\";
                // Suggested name is "Doc" plus the current local time as yyyyMMdd_HHmmss;
                // DefaultExt appends ".pdf" when the user types no extension.
                c.FileName = String.Format("Doc{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                if (c.ShowDialog() == DialogResult.OK)
                {
                    // Overwrite is allowed because the dialog has already let the user confirm the
                    // target.
                    File.Copy(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"), c.FileName, true);
                }
            }

            finally
            {
                if (c != null)
                    c.Dispose();
            }
            // Runs whether the user saved or cancelled, so the fixed temp name is free for the
            // next conversion.
            File.Delete(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"));
        }
        /// <summary>
        /// Uses a new object space rather than the view's, so the email is committed on its own
        /// without saving edits pending in the current Documenti view.
        /// </summary>
        private void EsportaInPDFeEmailAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            if (!((Documenti)e.CurrentObject).ConvertiImmaginiInPDF(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf")))
            {
                XtraMessageBox.Show("Ci sono stati degli errori durante la conversione!", "Attenzione!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            XafApplication app = (XafApplication)Application;
            IObjectSpace objectSpace = app.CreateObjectSpace();

            EmailSpedizione i = objectSpace.CreateObject<EmailSpedizione>();

            AllegatiEmailSpedizione allegati = objectSpace.CreateObject<AllegatiEmailSpedizione>();
            // Attachment names are cut to at most 260 characters. "Doc.pdf" stays unchanged.
            allegati.NomeAllegato = CALHelperClass.Truncate("Doc.pdf", 260);
            using (FileStream fs = new FileStream(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"), FileMode.Open,
                FileAccess.Read))
            {
                // The attachment's file holder may not exist yet on a new object, so it is created
                // before loading data into it.
                if (allegati.File == null)
                    allegati.MyCreateFileData();
                allegati.File.LoadFromStream(allegati.NomeAllegato, fs);
            }
            i.AllegatiEmail.Add(allegati);
            objectSpace.CommitChanges();
            // Deleting only after the using block has closed the stream avoids removing a file
            // that is still open.
            File.Delete(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"));

            // The new email opens in its own window on the same object space that created it, so
            // the user can complete and send it there.
            ShowViewParameters svp = new ShowViewParameters();
            svp.CreatedView = app.CreateDetailView(objectSpace, i);
            svp.TargetWindow = TargetWindow.NewWindow;
            svp.Context = TemplateContext.View;
            svp.CreateAllControllers = true;
            app.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
        }
        /// <summary>
        /// Chooses the attachment source from the current view's object type; for any type not
        /// listed below, an email with no attachments is still committed and shown.
        /// </summary>
        private void EmailConAllegatiAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            XafApplication app = (XafApplication)Application;
            IObjectSpace objectSpace = app.CreateObjectSpace();

            EmailSpedizione i = objectSpace.CreateObject<EmailSpedizione>();

            if (View.ObjectTypeInfo.Type == typeof(Documenti))
            {
                foreach (var item in ((Documenti) e.CurrentObject).FileLista)
                {
                    FileLista x = (FileLista)item;
                    AllegatiEmailSpedizione allegati = objectSpace.CreateObject<AllegatiEmailSpedizione>();
                    allegati.NomeAllegato = CALHelperClass.Truncate(x.File.FileName, 260);
                    // Every file is exported to the same temp name, built with String.Concat, so
                    // the folder string must already end with a separator.
                    x.File.ExportFile(String.Concat(CALHelperClass.CALMyTMPPAth, "ImgAllegato.pdf"));
                    using (FileStream fs = new FileStream(String.Concat(CALHelperClass.CALMyTMPPAth, "ImgAllegato.pdf"), FileMode.Open,
                    FileAccess.Read))
                    {
                        if (allegati.File == null)
                            allegati.MyCreateFileData();
                        allegati.File.LoadFromStream(allegati.NomeAllegato, fs);
                    }
                    i.AllegatiEmail.Add(allegati);
                    // Removing the temp file at the end of each pass leaves the name free for the
                    // next file in the list.
                    File.Delete(String.Concat(CALHelperClass.CALMyTMPPAth, "ImgAllegato.pdf"));
                }
            }
            else if (View.ObjectTypeInfo.Type == typeof(ArchivioEmail))
            {
                // The message stays in the field so OnDeactivated disposes it; a later run
                // overwrites the field with the new message.
                msg = (MailMessage)((ArchivioEmail)e.CurrentObject).msg;
                foreach (Attachment item in msg.Attachments)
                {
                    AllegatiEmailSpedizione allegati = objectSpace.CreateObject<AllegatiEmailSpedizione>();
                    allegati.NomeAllegato = CALHelperClass.Truncate(item.Filename, 260);
                    // Attachment bytes are copied into memory, so no temp file is needed in this
                    // branch.
                    using (Stream data = new MemoryStream(item.GetData()))
                    {
                        if (allegati.File == null)
                            allegati.MyCreateFileData();
                        allegati.File.LoadFromStream(allegati.NomeAllegato, data);
                    }
                    i.AllegatiEmail.Add(allegati);
                }
            }
            else if (View.ObjectTypeInfo.Type == typeof(ArchivioEmailSpedite))
            {
                msg = (MailMessage)((ArchivioEmailSpedite)e.CurrentObject).msg;
                foreach (Attachment item in msg.Attachments)
                {
                    AllegatiEmailSpedizione allegati = objectSpace.CreateObject<AllegatiEmailSpedizione>();
                    allegati.NomeAllegato = CALHelperClass.Truncate(item.Filename, 260);
                    using (Stream data = new MemoryStream(item.GetData()))
                    {
                        if (allegati.File == null)
                            allegati.MyCreateFileData();
                        allegati.File.LoadFromStream(allegati.NomeAllegato, data);
                    }
                    i.AllegatiEmail.Add(allegati);
                }
            }
            objectSpace.CommitChanges();


            ShowViewParameters svp = new ShowViewParameters();
            svp.CreatedView = app.CreateDetailView(objectSpace, i);
            svp.TargetWindow = TargetWindow.NewWindow;
            svp.Context = TemplateContext.View;
            svp.CreateAllControllers = true;
            app.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
        }

        private void ApriInPDFAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            // On failure the partly written temp PDF is removed here, before returning.
            if (!((Documenti)e.CurrentObject).ConvertiImmaginiInPDF(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf")))
            {
                XtraMessageBox.Show("Ci sono stati degli errori durante la conversione!", "Attenzione!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                File.Delete(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"));
                return;
            }
            // A separate temp file is needed because "Doc.pdf" is deleted right after, while the
            // viewer still needs a file to read.
            MyExportPDFFile = CALHelperClass.CreaTMPFile(((XPObjectSpace)View.ObjectSpace).Session.ObjectLayer,"pdf");
            File.Copy(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"), MyExportPDFFile, true);
            // Opens the file with the shell's default program for the .pdf extension.
            System.Diagnostics.Process.Start(MyExportPDFFile);
            File.Delete(System.IO.Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf"));
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Removes the PDF copy left for the viewer, through a helper whose name says it
            // deletes only if the file exists.
            CALHelperClass.CALCancellaFileSeEsiste(MyExportPDFFile); 
            if (msg != null)
                msg.Dispose();
        }

        /// <summary>
        /// Disposes the designer container and, with it, the four actions created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every action targets Documenti detail views in the Export category, and each Execute
        /// event is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EsportaInPDFAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.EsportaInPDFeEmailAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.EmailConAllegatiAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ApriInPDFAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // EsportaInPDFAction
            // 
            this.EsportaInPDFAction.Caption = "Esporta in PDF";
            this.EsportaInPDFAction.Category = "Export";
            this.EsportaInPDFAction.ConfirmationMessage = null;
            this.EsportaInPDFAction.Id = "EsportaInPDFAction";
            this.EsportaInPDFAction.ImageName = "Action_Export_ToPDF";
            this.EsportaInPDFAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.EsportaInPDFAction.Shortcut = null;
            this.EsportaInPDFAction.Tag = null;
            this.EsportaInPDFAction.TargetObjectsCriteria = null;
            this.EsportaInPDFAction.TargetObjectType = typeof(Documenti);
            this.EsportaInPDFAction.TargetViewId = null;
            this.EsportaInPDFAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.EsportaInPDFAction.ToolTip = "Esporta il documento in PDF";
            this.EsportaInPDFAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.EsportaInPDFAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EsportaInPDFAction_Execute);
            // 
            // EsportaInPDFeEmailAction
            // 
            this.EsportaInPDFeEmailAction.Caption = "Esporta in PDF e invia per email";
            this.EsportaInPDFeEmailAction.Category = "Export";
            this.EsportaInPDFeEmailAction.ConfirmationMessage = null;
            this.EsportaInPDFeEmailAction.Id = "EsportaInPDFeEmailAction";
            this.EsportaInPDFeEmailAction.ImageName = "Action_Export_ToPDF_Email";
            this.EsportaInPDFeEmailAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.EsportaInPDFeEmailAction.Shortcut = null;
            this.EsportaInPDFeEmailAction.Tag = null;
            this.EsportaInPDFeEmailAction.TargetObjectsCriteria = null;
            this.EsportaInPDFeEmailAction.TargetObjectType = typeof(Documenti);
            this.EsportaInPDFeEmailAction.TargetViewId = null;
            this.EsportaInPDFeEmailAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.EsportaInPDFeEmailAction.ToolTip = "Esporta il documento in PDF e lo allega a una nuova email";
            this.EsportaInPDFeEmailAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.EsportaInPDFeEmailAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EsportaInPDFeEmailAction_Execute);
            // 
            // EmailConAllegatiAction
            // 
            this.EmailConAllegatiAction.Caption = "Email con allegati";
            this.EmailConAllegatiAction.Category = "Export";
            this.EmailConAllegatiAction.ConfirmationMessage = null;
            this.EmailConAllegatiAction.Id = "EmailConAllegatiAction";
            this.EmailConAllegatiAction.ImageName = "Action_Email_Attachments";
            this.EmailConAllegatiAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.EmailConAllegatiAction.Shortcut = null;
            this.EmailConAllegatiAction.Tag = null;
            this.EmailConAllegatiAction.TargetObjectsCriteria = null;
            this.EmailConAllegatiAction.TargetObjectType = typeof(Documenti);
            this.EmailConAllegatiAction.TargetViewId = null;
            this.EmailConAllegatiAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.EmailConAllegatiAction.ToolTip = null;
            this.EmailConAllegatiAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.EmailConAllegatiAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EmailConAllegatiAction_Execute);
            // 
            // ApriInPDFAction
            // 
            this.ApriInPDFAction.Caption = "Apri in PDF";
            this.ApriInPDFAction.Category = "Export";
            this.ApriInPDFAction.ConfirmationMessage = null;
            this.ApriInPDFAction.Id = "ApriInPDFAction";
            this.ApriInPDFAction.ImageName = "Action_Export_ToPDF";
            this.ApriInPDFAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.ApriInPDFAction.Shortcut = null;
            this.ApriInPDFAction.Tag = null;
            this.ApriInPDFAction.TargetObjectsCriteria = null;
            this.ApriInPDFAction.TargetObjectType = typeof(Documenti);
            this.ApriInPDFAction.TargetViewId = null;
            this.ApriInPDFAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.ApriInPDFAction.ToolTip = "Apre il documento in PDF";
            this.ApriInPDFAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.ApriInPDFAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ApriInPDFAction_Execute);
            // 
            // DocumentiConvert2PDFController
            // 
            this.TargetObjectType = typeof(Documenti);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }
    }
}
