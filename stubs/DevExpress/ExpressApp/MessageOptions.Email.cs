// Stand-in for the application framework's notification messages (DevExpress.ExpressApp:
// MessageOptions, InformationType, ShowViewStrategyBase.ShowMessage) and the open-object
// controller's show-view event arguments (DevExpress.ExpressApp.SystemModule). A stand-in in plain
// WinForms: a message is a small window that closes itself after its duration.
using System;
using System.Windows.Forms;

namespace DevExpress.ExpressApp
{
    public enum InformationType { Info, Success, Warning, Error }
    public enum InformationPosition { Top, Bottom, Right }
    public enum WinMessageType { Flyout, Toast, Alert }

    public class WebMessageOptions { public InformationPosition Position { get; set; } }
    public class WinMessageOptions { public string Caption { get; set; } public WinMessageType Type { get; set; } }

    public class MessageOptions
    {
        public string Message { get; set; }
        public InformationType Type { get; set; }
        public int Duration { get; set; } = 3000;
        public WebMessageOptions Web { get; } = new WebMessageOptions();
        public WinMessageOptions Win { get; } = new WinMessageOptions();
    }

    public partial class ShowViewStrategyBase
    {
        /// <summary>
        /// This stub ignores Type and Win.Type and always shows a plain form closed after Duration
        /// milliseconds, unlike the framework, which shows a flyout, toast or alert as Win.Type
        /// asks.
        /// </summary>
        public void ShowMessage(MessageOptions options)
        {
            var form = new Form { Text = options.Win.Caption, Width = 360, Height = 120, ShowInTaskbar = false };
            form.Controls.Add(new Label { Text = options.Message, Dock = DockStyle.Fill });
            var timer = new Timer { Interval = Math.Max(1, options.Duration) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            timer.Start();
            form.Show();
        }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    public class CustomizeShowViewParametersEventArgs : EventArgs
    {
        public CustomizeShowViewParametersEventArgs(ShowViewParameters showViewParameters) { ShowViewParameters = showViewParameters; }
        public ShowViewParameters ShowViewParameters { get; }
    }
}
