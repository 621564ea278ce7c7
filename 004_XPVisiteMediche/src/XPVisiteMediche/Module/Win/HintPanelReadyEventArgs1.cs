/*
 * Event arguments that carry an ApplicationCaption, set once in the constructor and exposed
 * read-only through HintPanel.
 */
using System;
using DevExpress.Utils.Frames;

namespace XPVisiteMediche.Module.Win {
    public class HintPanelReadyEventArgs1 : EventArgs {
        private ApplicationCaption hintPanel;
        public HintPanelReadyEventArgs1(ApplicationCaption hintPanel) {
            this.hintPanel = hintPanel;
        }
        public ApplicationCaption HintPanel {
            get { return hintPanel; }
        }
    }
}
