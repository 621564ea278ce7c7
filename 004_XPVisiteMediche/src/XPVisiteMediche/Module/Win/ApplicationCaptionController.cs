/*
 * Fills the window's hint panel with the current view's large image and a caption naming the view
 * and the trimmed company description, handling the caption controller's panel-ready event only
 * while this controller is active.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Utils;
using XPVisiteMediche.Module.Win.Utility;
using XPVisiteMediche.Module.Win.Utility.WF;
using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win
{
    public partial class ApplicationCaptionController : ViewController
    {
        /// <summary>
        /// Kept so that OnDeactivated detaches from the same controller instance it attached to.
        /// </summary>
        private WindowApplicationCaptionController controller;

        public ApplicationCaptionController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            controller = Frame.GetController<WindowApplicationCaptionController>();
            // Frames without that controller get no handler, so their hint panel is left
            // untouched.
            if (controller != null) {
                controller.HintPanelReady += new EventHandler<HintPanelReadyEventArgs1>(ViewHintController_HintPanelReady1);
            }
        }

        void ViewHintController_HintPanelReady1(object sender, HintPanelReadyEventArgs1 e) {
            // Matching views return early, leaving the panel's previous image, text and visibility
            // as they were.
            if (View.Id.Contains(DescriptorsOLD.ActionsStates.TestMoveFalse))
            {
                return;
            }
            DevExpress.ExpressApp.Utils.ImageInfo image;
            image = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetLargeImageInfo(View.Model.ImageName);
            e.HintPanel.Image = image.Image;
            // TrimEnd with an empty array removes trailing whitespace.
            e.HintPanel.Text = string.Format(DescriptorsOLD.Captions.Applicativo, View.Caption, MyGlobalValues.CodiceAziendaDescriz.Value.TrimEnd(new char[0]));
            e.HintPanel.Visible = true;
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (controller != null) {
                // A fresh delegate still removes the handler, since delegate equality compares
                // target and method.
                controller.HintPanelReady -= new EventHandler<HintPanelReadyEventArgs1>(ViewHintController_HintPanelReady1);
            }
        }
    }
}
