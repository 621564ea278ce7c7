using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

using DevExpress.ExpressApp.Xpo;
using GdPicture10;
using System.IO;

namespace XPVisiteMediche.Module.Win
{
    public partial class AperturaArticloGdPictureViewController : DevExpress.ExpressApp.ViewController<DetailView>
    {
        public AperturaArticloGdPictureViewController()
        {
            // The InitializeComponent() method is required for the correct functioning of the Designer in Visual Studio.
            // The contents of the InitializeComponent() method must not be modified.
            InitializeComponent();
            // Restricts this controller to detail views of nonconformity records, which lets the
            // handler cast CurrentObject.
            TargetObjectType = typeof(RilevazioneNonConformita);
        }
        
        /// <summary>
        /// Represents the method that is called when a ViewController instance becomes active.
        /// </summary>
        protected override void OnActivated()
        {
            // Perform various tasks depending on the target View
            base.OnActivated();
            // Subscribed here and removed in OnDeactivated, so each activation adds exactly one
            // handler.
            base.View.CurrentObjectChanged += new EventHandler(View_CurrentObjectChanged);

        }
        
        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            RilevazioneNonConformita riga = (RilevazioneNonConformita)base.View.CurrentObject;
            // Records without an image name leave the viewer untouched, so it keeps showing the
            // previous record's picture.
            if ((riga!=null)&&(riga.NomeImmagine!=null))
            {
                // NomeImmagine is taken as relative to the configured image folder.
                string file = Path.Combine(CALHelperClass.CALMyImmaginiRilieviPath, riga.NomeImmagine);
                if (editor != null)
                {
                    editor.Axcontrol.DisplayFromFile(file);
                }
            }
        }
        
        /// <summary>
        /// Represents the method that is called when View controls are created and bound to their data sources.
        /// </summary>
        protected override void OnViewControlsCreated()
        {
            // Perform various tasks depending on the target View.
			base.OnViewControlsCreated();
            // Looked up by the item id "Self", the property the viewer shows; if the detail view has
            // no such item, or it is not a MyGdPictureViewer, editor stays null and no picture is shown.
            editor = ((DetailView)base.Frame.View).FindItem("Self") as MyGdPictureViewer;
            // Called by hand because the view already holds its first record when controls are
            // created, and CurrentObjectChanged fires only on later changes.
            View_CurrentObjectChanged(base.View, new EventArgs());

        }

        /// <summary>
        /// Represents the method that is called when an active ViewController instance becomes inactive.
        /// </summary>
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
			base.View.CurrentObjectChanged -= new EventHandler(View_CurrentObjectChanged);

			base.OnDeactivated();
			if ((editor != null))
			{
				if ((editor.Axcontrol != null))
				{
					// Runs after base.OnDeactivated, once the event handler is gone, so no later
					// record change can reach the disposed control.
					editor.Axcontrol.Dispose();
				}
			}
		}
    }
}
