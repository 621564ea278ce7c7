namespace ProgressApp {
    partial class MessageBoxForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new ProgressApp.MessageBoxForm.GradientPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            SuspendPanelLayout(this.panel1);
            SuspendFormLayout(this);
            SetGradientStart(this.panel1, WhiteColor());
            AddControl(GetControls(this.panel1), this.label2);
            AddControl(GetControls(this.panel1), this.label1);
            AddControl(GetControls(this.panel1), this.button1);
            // 
            // panel1
            // 
            SetGradientPanelDirectionHorizontal(this.panel1, false);
            SetGradientPanelDiagonal(this.panel1, true);
            SetDock(this.panel1, System.Windows.Forms.DockStyle.Fill);
            SetGradientEnd(this.panel1, FromRgb(157, 211, 252));
            SetGradientPanelHorizontal(this.panel1, true);
            SetGradientPanelFilled(this.panel1, true);
            SetLocation(this.panel1, new System.Drawing.Point(0, 0));
            SetControlName(this.panel1, GetResourceString(16412));
            SetGradientPanelHighlight(this.panel1, false);
            SetSize(this.panel1, new System.Drawing.Size(282, 154));
            SetTabIndex(this.panel1, 0);
            // 
            // label2
            // 
            SetAnchor(this.label2, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(this.label2, TransparentColor());
            SetLocation(this.label2, new System.Drawing.Point(8, 32));
            SetControlName(this.label2, GetResourceString(16428));
            SetSize(this.label2, new System.Drawing.Size(268, 88));
            SetTabIndex(this.label2, 2);
            SetControlText(this.label2, GetResourceString(16444));
            // 
            // label1
            // 
            SetAnchor(this.label1, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(this.label1, TransparentColor());
            SetFont(this.label1, new System.Drawing.Font((string)GetResourceString(16610), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            SetLocation(this.label1, new System.Drawing.Point(0, 8));
            SetControlName(this.label1, GetResourceString(16654));
            SetSize(this.label1, new System.Drawing.Size(280, 16));
            SetTabIndex(this.label1, 1);
            SetControlText(this.label1, GetResourceString(16670));
            SetTextAlign(this.label1, System.Drawing.ContentAlignment.TopCenter);
            // 
            // button1
            // 
            SetAnchor(this.button1, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(this.button1, ControlColor());
            SetLocation(this.button1, new System.Drawing.Point(200, 127));
            SetControlName(this.button1, GetResourceString(16716));
            SetSize(this.button1, new System.Drawing.Size(75, 20));
            SetTabIndex(this.button1, 0);
            SetControlText(this.button1, GetResourceString(16734));
            SetUseVisualStyleBackColor(this.button1, false);
            AddClickHandler(this.button1, new System.EventHandler(this.button1_Click));
            // 
            // MessageBoxForm
            // 
            SetAutoScaleBaseSize(this, new System.Drawing.Size(5, 13));
            SetClientSize(this, new System.Drawing.Size(282, 154));
            AddControl(GetChildControls(this), this.panel1);
            SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedToolWindow);
            SetFormName(this, GetResourceString(16742));
            SetShowIcon(this, false);
            SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterScreen);
            SetTopMost(this, true);
            ResumePanelLayout(this.panel1, false);
            ResumeFormLayout(this, false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        public string Snag_Caption
        {
            get
            {
                return (string)GetControlText(label1);
            }
            set
            {
                SetControlText(label1, value);
            }
        }

        public string MessageBoxCaption
        {
            get
            {
                return (string)GetControlText(label1);
            }
            set
            {
                SetControlText(label1, value);
            }
        }

        public string Snag_Text
        {
            get
            {
                return (string)GetControlText(label2);
            }
            set
            {
                SetControlText(label2, value);
            }
        }

        public string MessageBoxText
        {
            get
            {
                return (string)GetControlText(label2);
            }
            set
            {
                SetControlText(label2, value);
            }
        }

        public System.Drawing.Color Gradient_Begin
        {
            get
            {
                return GetGradientStart(panel1);
            }
            set
            {
                SetGradientStart(panel1, value);
            }
        }

        public System.Drawing.Color MessageBoxGradientBegin
        {
            get
            {
                return GetGradientStart(panel1);
            }
            set
            {
                SetGradientStart(panel1, value);
            }
        }

        public System.Drawing.Color MessageBoxGradientEnd
        {
            get
            {
                return GetGradientEnd(panel1);
            }
            set
            {
                SetGradientEnd(panel1, value);
            }
        }

        public System.Drawing.Color Gradient_End
        {
            get
            {
                return GetGradientEnd(panel1);
            }
            set
            {
                SetGradientEnd(panel1, value);
            }
        }

    }
}
