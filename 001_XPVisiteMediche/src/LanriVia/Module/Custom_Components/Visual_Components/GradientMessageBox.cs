/*
 * Shows a fixed-size, always-on-top dialog with a caption, a body text and one button that closes
 * it, drawn over a gradient background. The dialog's public properties forward to its child
 * controls: caption and text go to two labels, and the gradient colors go to the nested
 * GradientPanel. That panel stores its colors and direction flags, and each setter invalidates it.
 * OnPaint then rebuilds a LinearGradientBrush from the current state on every repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LanriVia.Module.Custom_Components.Visual_Components
{
    internal class GradientMessageBox : Form
    {
        private IContainer components;
        /// <summary>
        /// Docked to fill the form and parent of both labels and the button, so its gradient is the
        /// whole visible background.
        /// </summary>
        private GradientPanel panel1;
        private Button button1;
        private Label label1;
        private Label label2;

        /// <summary>
        /// Snag_Caption and MessageBoxCaption are two names for the same label1.Text, so setting
        /// either one changes both; the text and color properties below are paired the same way.
        /// </summary>
        public string Snag_Caption
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }

        public string MessageBoxCaption
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }

        public string Snag_Text
        {
            get
            {
                return label2.Text;
            }
            set
            {
                label2.Text = value;
            }
        }
        public string MessageBoxText
        {
            get
            {
                return label2.Text;
            }
            set
            {
                label2.Text = value;
            }
        }
        /// <summary>
        /// Forwards to the panel, whose setter invalidates it, so a color change set after the
        /// dialog is shown repaints at once.
        /// </summary>
        public Color Gradient_Begin
        {
            get
            {
                return panel1.Gradient_Begin;
            }
            set
            {
                panel1.Gradient_Begin = value;
            }
        }

        public Color MessageBoxGradientBegin
        {
            get
            {
                return panel1.Gradient_Begin;
            }
            set
            {
                panel1.Gradient_Begin = value;
            }
        }

        public Color MessageBoxGradientEnd
        {
            get
            {
                return panel1.Gradient_End;
            }
            set
            {
                panel1.Gradient_End = value;
            }
        }
        public Color Gradient_End
        {
            get
            {
                return panel1.Gradient_End;
            }
            set
            {
                panel1.Gradient_End = value;
            }
        }

        /// <summary>
        /// The controls exist only after InitializeComponent runs, so every forwarding property
        /// depends on this constructor having finished.
        /// </summary>
        public GradientMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer;
        /// the child controls are released by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new GradientPanel();
            label1 = new Label();
            button1 = new Button();
            label2 = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(button1);
            panel1.Diagonal = false;
            panel1.ForwardDiagonal = true;
            panel1.Dock = DockStyle.Fill;
            panel1.Gradient_Begin = Color.White;
            panel1.Gradient_End = Color.FromArgb(157, 211, 252);
            panel1.Horizontal = true;
            panel1.KeepColorOrder = true;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.BellShape = false;
            panel1.Size = new Size(282, 154);
            panel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(0, 8);
            label1.Name = "label1";
            label1.Size = new Size(280, 16);
            label1.TabIndex = 1;
            label1.Text = "آیا دستور را می پذیرید؟ ";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // button1
            // 
            button1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            button1.BackColor = SystemColors.Control;
            button1.Location = new Point(200, 127);
            button1.Name = "button1";
            button1.Size = new Size(75, 20);
            button1.TabIndex = 0;
            button1.Text = "بله";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // label2
            // 
            label2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(8, 32);
            label2.Name = "label2";
            label2.Size = new Size(268, 88);
            label2.TabIndex = 2;
            label2.Text = "ادامه ی این کار، منجر به به هم ریختن برخی از اطلاعات در این نرم افزار خواهد شد. \r\nآن دسته از مشتریانی که در زمان ثبت تاریخ می رفته در آینده ثبت می شوند یا به عبارت دیگر در جدول ثبت قرار می گیرند.\r\n" +
                "";
            // 
            // GradientMessageBox
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(282, 154);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "GradientMessageBox";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Closing is the button's only action; no result value is set here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Panel that paints a two-color linear gradient over its full client area, chosen by the
        /// flags below.
        /// </summary>
        internal class GradientPanel : Panel
        {
            private Color gradientBegin;
            private Color gradientEnd;
            private bool horizontal;
            private bool keepColorOrder;
            private bool diagonal;
            private bool forwardDiagonal;
            private bool bellShape;

            public Color Gradient_Begin
            {
                get
                {
                    return gradientBegin;
                }
                set
                {
                    gradientBegin = value;
                    Invalidate();
                }
            }

            public bool BellShape
            {
                get
                {
                    return bellShape;
                }
                set
                {
                    bellShape = value;
                    Invalidate();
                }
            }

            public bool Horizontal
            {
                get
                {
                    return horizontal;
                }
                set
                {
                    horizontal = value;
                    Invalidate();
                }
            }

            public bool Diagonal
            {
                get
                {
                    return diagonal;
                }
                set
                {
                    diagonal = value;
                    Invalidate();
                }
            }

            public bool ForwardDiagonal
            {
                get
                {
                    return forwardDiagonal;
                }
                set
                {
                    forwardDiagonal = value;
                    Invalidate();
                }
            }

            public bool KeepColorOrder
            {
                get
                {
                    return keepColorOrder;
                }
                set
                {
                    keepColorOrder = value;
                    Invalidate();
                }
            }
            public Color Gradient_End
            {
                get
                {
                    return gradientEnd;
                }
                set
                {
                    gradientEnd = value;
                    Invalidate();
                }
            }

            /// <summary>
            /// ResizeRedraw is needed because the gradient spans the current size, so a partial
            /// repaint after a resize would leave stale bands; DoubleBuffer, AllPaintingInWmPaint
            /// and UserPaint route all drawing through OnPaint into a buffer to avoid flicker.
            /// </summary>
            public GradientPanel()
            {
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ContainerControl, true);
                gradientBegin = SystemColors.ActiveCaption;
                gradientEnd = SystemColors.Control;
                horizontal = true;
                keepColorOrder = true;
                diagonal = false;
                bellShape = false;
                forwardDiagonal = true;
            }

            /// <summary>
            /// Picks the mode from horizontal, may swap the colors, lets diagonal override the
            /// mode, then fills the bounds with one brush.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Color beginColor = gradientBegin;
                Color endColor = gradientEnd;
                LinearGradientMode mode;
                if (horizontal)
                {
                    mode = LinearGradientMode.Horizontal;
                }
                else
                {
                    mode = LinearGradientMode.Vertical;
                }
                // With KeepColorOrder false, White to light blue becomes light blue to White,
                // without changing the stored properties.
                if (!keepColorOrder)
                {
                    beginColor = gradientEnd;
                    endColor = gradientBegin;
                }
                // Diagonal wins over Horizontal: with Diagonal true, Horizontal has no effect, and
                // ForwardDiagonal picks the direction.
                if (diagonal)
                {
                    mode = forwardDiagonal ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.BackwardDiagonal;
                }
                // A zero-width or zero-height rectangle can't back a LinearGradientBrush, so a
                // collapsed panel draws nothing.
                if (Width <= 0 || Height <= 0)
                {
                    return;
                }
                Rectangle bounds = new Rectangle(0, 0, Width, Height);
                LinearGradientBrush brush = new LinearGradientBrush(bounds, beginColor, endColor, mode);
                if (bellShape)
                {
                    // Reshapes the blend as a bell curve peaking at 70% of the way across, so
                    // endColor is strongest there and fades toward beginColor at both edges.
                    brush.SetSigmaBellShape(0.7f);
                }
                e.Graphics.FillRectangle(brush, bounds);
            }
        }
    }
}
