/*
 * Shows a small top-most message window: a gradient-painted panel fills the form and holds a bold
 * caption label, a body label and a close button. InitializeComponent builds all of it through the
 * static helpers below. Each helper casts its object argument to the expected control type and
 * sets one property, so passing the wrong type throws InvalidCastException. The public caption,
 * text and gradient properties forward to label1, label2 and panel1, so they work only after
 * InitializeComponent has run. GradientPanel stores its colours and flags, invalidates itself on
 * every change, and redraws its whole client area from them in OnPaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ProgressApp {
    internal partial class MessageBoxForm : Form {
        /// <summary>
        /// Bootstrapper.Prime and the next call run before InitializeComponent, so the control
        /// fields are still null during them. The caption, text and gradient properties must not be
        /// touched until the constructor returns.
        /// </summary>
        public MessageBoxForm() {
            PumpMessages();
            q2cErgHQHmebE5BDFNQ(this);
            InitializeComponent();
        }
       
        /// <summary>
        /// button1 is the only control with a handler, and clicking it closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Reads Text from any Control. The string properties cast the result back to string.
        /// </summary>
        internal static object GetControlText(object e) {
            return ((Control)e).Text;
        }

        internal static void SetControlText(object e, object o) {
            ((Control)e).Text = (string)o;
        }

        /// <summary>
        /// Throws InvalidCastException for any control that is not a GradientPanel.
        /// InitializeComponent only ever passes panel1.
        /// </summary>
        internal static Color GetGradientStart(object e) {
            return ((GradientPanel)e).GetBeginColor();
        }

        internal static void SetGradientStart(object e, Color o) {
            ((GradientPanel)e).SetBeginColor(o);
        }

        internal static Color GetGradientEnd(object e) {
            return ((GradientPanel)e).GetEndColor();
        }

        internal static void SetGradientEnd(object e, Color o) {
            ((GradientPanel)e).SetEndColor(o);
        }

        /// <summary>
        /// The constructor calls this first, before any control exists.
        /// </summary>
        internal static void PumpMessages() {
            Startup.Bootstrapper.Prime();
        }

        internal static void SuspendPanelLayout(object e) {
            ((Control)e).SuspendLayout();
        }

        internal static void SuspendFormLayout(object e) {
            ((Control)e).SuspendLayout();
        }

        internal static Color WhiteColor() {
            return Color.White;
        }

        internal static object GetControls(object e) {
            return ((Control)e).Controls;
        }

        internal static void AddControl(object e, object o) {
            ((Control.ControlCollection)e).Add((Control)o);
        }

        /// <summary>
        /// Despite its name, this sets the panel's reversed flag, which makes OnPaint switch to a
        /// diagonal gradient. InitializeComponent passes false.
        /// </summary>
        internal static void SetGradientPanelDirectionHorizontal(object e, bool o) {
            ((GradientPanel)e).SetReversed(o);
        }

        internal static void SetGradientPanelDiagonal(object e, bool o) {
            ((GradientPanel)e).SetDiagonal(o);
        }

        internal static void SetDock(object e, DockStyle o) {
            ((Control)e).Dock = o;
        }

        /// <summary>
        /// Each component must be 0–255 or Color.FromArgb throws ArgumentException. Alpha is fixed
        /// at 255, so the colour is always opaque.
        /// </summary>
        internal static Color FromRgb(int e, int o, int t) {
            return Color.FromArgb(e, o, t);
        }

        internal static void SetGradientPanelHorizontal(object e, bool o) {
            ((GradientPanel)e).SetHorizontal(o);
        }

        internal static void SetGradientPanelFilled(object e, bool o) {
            ((GradientPanel)e).SetFilled(o);
        }

        internal static void SetLocation(object e, Point o) {
            ((Control)e).Location = o;
        }

        /// <summary>
        /// Every control name, label text and the font family in InitializeComponent are fetched by
        /// numeric id through LocalizedStrings.
        /// </summary>
        internal static object GetResourceString(int e) {
            return ObjectHelpers.LocalizedStrings.ol99ukmDA(e);
        }

        internal static void SetControlName(object e, object o) {
            ((Control)e).Name = (string)o;
        }

        internal static void SetGradientPanelHighlight(object e, bool o) {
            ((GradientPanel)e).SetHighlighted(o);
        }

        internal static void SetSize(object e, Size o) {
            ((Control)e).Size = o;
        }

        internal static void SetTabIndex(object e, int o) {
            ((Control)e).TabIndex = o;
        }

        internal static void SetAnchor(object e, AnchorStyles o) {
            ((Control)e).Anchor = o;
        }

        internal static Color TransparentColor() {
            return Color.Transparent;
        }

        internal static void SetBackColor(object e, Color o) {
            ((Control)e).BackColor = o;
        }

        internal static void SetFont(object e, object o) {
            ((Control)e).Font = (Font)o;
        }

        internal static void SetTextAlign(object e, ContentAlignment o) {
            ((Label)e).TextAlign = o;
        }

        internal static Color ControlColor() {
            return SystemColors.Control;
        }

        /// <summary>
        /// Passing false keeps the BackColor set just before (SystemColors.Control) instead of the
        /// visual-style background.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object e, bool o) {
            ((ButtonBase)e).UseVisualStyleBackColor = o;
        }

        /// <summary>
        /// Adds to the Click event rather than replacing it, so calling this twice would run the
        /// handler twice.
        /// </summary>
        internal static void AddClickHandler(object e, object o) {
            ((Control)e).Click += (EventHandler)o;
        }

        internal static void SetAutoScaleBaseSize(object e, Size o) {
            ((Form)e).AutoScaleBaseSize = o;
        }

        internal static void SetClientSize(object e, Size o) {
            ((Form)e).ClientSize = o;
        }

        internal static object GetChildControls(object e) {
            return ((Control)e).Controls;
        }

        internal static void SetFormBorderStyle(object e, FormBorderStyle o) {
            ((Form)e).FormBorderStyle = o;
        }

        internal static void SetFormName(object e, object o) {
            ((Control)e).Name = (string)o;
        }

        internal static void SetShowIcon(object e, bool o) {
            ((Form)e).ShowIcon = o;
        }

        internal static void SetStartPosition(object e, FormStartPosition o) {
            ((Form)e).StartPosition = o;
        }

        internal static void SetTopMost(object e, bool o) {
            ((Form)e).TopMost = o;
        }

        /// <summary>
        /// InitializeComponent suspends layout at its start and resumes it here, so the children
        /// are added, sized and anchored in one batch. false skips an immediate layout pass.
        /// </summary>
        internal static void ResumePanelLayout(object e, bool o) {
            ((Control)e).ResumeLayout(o);
        }

        internal static void ResumeFormLayout(object e, bool o) {
            ((Control)e).ResumeLayout(o);
        }

        internal partial class GradientPanel : Panel {
            /// <summary>
            /// This drawing state is read only by OnPaint. Each setter below stores its value and
            /// then calls InvalidateControl, so the panel repaints with the change.
            /// </summary>
            private Color beginColor;
            private Color endColor;
            private bool horizontal;
            private bool filled;
            private bool reversed;
            private bool diagonal;
            private bool highlighted;
            public Color GetBeginColor() {
                return beginColor;
            }
            public void SetBeginColor(Color e) {
                beginColor = e;
                InvalidateControl(this);
            }
            public bool GetHighlighted() {
                return highlighted;
            }
            public void SetHighlighted(bool e) {
                highlighted = e;
                InvalidateControl(this);
            }
            public bool GetHorizontal() {
                return horizontal;
            }
            public void SetHorizontal(bool e) {
                horizontal = e;
                InvalidateControl(this);
            }
            public bool GetReversed() {
                return reversed;
            }
            public void SetReversed(bool e) {
                reversed = e;
                InvalidateControl(this);
            }
            public bool GetDiagonal() {
                return diagonal;
            }
            public void SetDiagonal(bool e) {
                diagonal = e;
                InvalidateControl(this);
            }
            public bool GetFilled() {
                return filled;
            }
            public void SetFilled(bool e) {
                filled = e;
                InvalidateControl(this);
            }
            public Color GetEndColor() {
                return endColor;
            }
            public void SetEndColor(Color e) {
                endColor = e;
                InvalidateControl(this);
            }
            /// <summary>
            /// These styles make the panel paint itself and do all painting in WM_PAINT through a
            /// double buffer, which avoids flicker. ResizeRedraw repaints the whole panel on resize
            /// so the gradient stretches to fit. The defaults are ActiveCaption to Control colour,
            /// horizontal, filled and diagonal, with reversed and highlighted both off.
            /// </summary>
            public GradientPanel() {
                ProcessPanelEvents();
                MRTGJ0p4UO36ThVx3Sb(this);
                SetControlStyle(this, ControlStyles.ResizeRedraw, true);
                SetControlStyle(this, ControlStyles.DoubleBuffer, true);
                SetControlStyle(this, ControlStyles.AllPaintingInWmPaint, true);
                SetControlStyle(this, ControlStyles.UserPaint, true);
                SetControlStyle(this, ControlStyles.ContainerControl, true);
                beginColor = ActiveCaptionColor();
                endColor = DefaultBackColor();
                horizontal = true;
                filled = true;
                reversed = false;
                highlighted = false;
                diagonal = true;
            }
            /// <summary>
            /// For the message box, reversed is false, horizontal true and filled true. That gives
            /// a left-to-right blend from white to the RGB end colour set in InitializeComponent.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e) {
                LinearGradientMode mode;
                Color startColor = beginColor;
                Color stopColor = endColor;
                if (horizontal) {
                    mode = LinearGradientMode.Horizontal;
                } else {
                    mode = LinearGradientMode.Vertical;
                }
                // When filled is false the two colours swap, so the blend runs from endColor to
                // beginColor.
                if (!filled) {
                    startColor = endColor;
                    stopColor = beginColor;
                }
                // reversed overrides the horizontal/vertical choice above. diagonal true gives
                // ForwardDiagonal (top-left to bottom-right); false gives BackwardDiagonal.
                if (reversed) {
                    if (diagonal) {
                        mode = LinearGradientMode.ForwardDiagonal;
                    } else {
                        mode = LinearGradientMode.BackwardDiagonal;
                    }
                }
                // LinearGradientBrush throws for a rectangle with zero width or height, which a
                // collapsed panel can have, so painting is skipped in that case.
                if (GetWidth(this) <= 0 || GetHeight(this) <= 0) {
                    return;
                }
                Rectangle bounds = new Rectangle(0, 0, GetWidth(this), GetHeight(this));
                LinearGradientBrush brush = new LinearGradientBrush(bounds, startColor, stopColor, mode);
                // SetSigmaBellShape(0.7f) makes the blend peak at stopColor 70% of the way across
                // and fall back toward startColor at both edges. For example, at width 282 in
                // horizontal mode the peak is near x = 197.
                if (highlighted) {
                    SetSigmaShape(brush, 0.7f);
                }
                FillRectangle2(GetGraphics(e), brush, bounds);
                new SolidBrush(GetForeColor(this));
            }
            internal static void InvalidateControl(object e) {
                ((Control)e).Invalidate();
            }
            internal static void ProcessPanelEvents() {
                Startup.Bootstrapper.Prime();
            }
            /// <summary>
            /// SetStyle is protected, which is why this helper casts to GradientPanel rather than
            /// Control.
            /// </summary>
            internal static void SetControlStyle(object e, ControlStyles o, bool t) {
                ((GradientPanel)e).SetStyle(o, t);
            }
            internal static Color ActiveCaptionColor() {
                return SystemColors.ActiveCaption;
            }
            /// <summary>
            /// The new modifier hides the inherited Control.DefaultBackColor. The constructor uses
            /// this value as the default end colour.
            /// </summary>
            internal static new Color DefaultBackColor() {
                return SystemColors.Control;
            }
            internal static int GetWidth(object e) {
                return ((Control)e).Width;
            }
            internal static int GetHeight(object e) {
                return ((Control)e).Height;
            }
            internal static object GetGraphics(object e) {
                return ((PaintEventArgs)e).Graphics;
            }
            internal static void FillRectangle2(object e, object o, Rectangle t) {
                ((Graphics)e).FillRectangle((Brush)o, t);
            }
            internal static void SetSigmaShape(object e, float o) {
                ((LinearGradientBrush)e).SetSigmaBellShape(o);
            }
            internal static Color GetForeColor(object e) {
                return ((Control)e).ForeColor;
            }
        }
    }
}
