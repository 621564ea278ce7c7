using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Utils.Frames;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// The window's hint panel, a strip above the view: hidden for each new view, handed to the view's
    /// controllers through HintPanelReady to fill and show, and placed on the view when its controls exist.
    /// </summary>
    public class WindowApplicationCaptionController : WindowController
    {
        readonly ApplicationCaption hintPanel = new ApplicationCaption { Dock = DockStyle.Top, AutoSize = true };
        public event EventHandler<HintPanelReadyEventArgs1> HintPanelReady;

        protected override void OnActivated() { base.OnActivated(); Frame.ViewChanged += Frame_ViewChanged; }
        protected override void OnDeactivated() { Frame.ViewChanged -= Frame_ViewChanged; base.OnDeactivated(); }

        void Frame_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            hintPanel.Visible = false;
            if (e.View == null) return;
            HintPanelReady?.Invoke(this, new HintPanelReadyEventArgs1(hintPanel));
            e.View.ControlsCreated += (s, a) => e.View.Control.Controls.Add(hintPanel);
        }
    }
}
