// Stand-in for the application framework's window caption and status-bar controller
// (DevExpress.ExpressApp.SystemModule: WindowTemplateController, CustomizeWindowCaptionEventArgs,
// CustomizeWindowStatusMessagesEventArgs, WindowCaption). A stand-in written from the program's
// calls: for each view shown in the window the caption (view caption - application name) and the
// status lines are built, handed to the handlers to change, and put on the window's form (its
// title and a status strip) once the view is placed in it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.ExpressApp.SystemModule
{
    public class WindowCaption
    {
        public WindowCaption(string firstPart, string secondPart) { FirstPart = firstPart; SecondPart = secondPart; }
        public string FirstPart { get; set; }
        public string SecondPart { get; set; }
        public string Separator { get; set; } = " - ";
        public string Text { get { return string.Join(Separator, new[] { FirstPart, SecondPart }.Where(p => !string.IsNullOrEmpty(p))); } }
    }

    public class CustomizeWindowCaptionEventArgs : EventArgs
    {
        public CustomizeWindowCaptionEventArgs(WindowCaption windowCaption) { WindowCaption = windowCaption; }
        public WindowCaption WindowCaption { get; }
    }

    public class CustomizeWindowStatusMessagesEventArgs : EventArgs
    {
        public CustomizeWindowStatusMessagesEventArgs(List<string> statusMessages) { StatusMessages = statusMessages; }
        public List<string> StatusMessages { get; }
    }

    public class WindowTemplateController : WindowController
    {
        public event EventHandler<CustomizeWindowCaptionEventArgs> CustomizeWindowCaption;
        public event EventHandler<CustomizeWindowStatusMessagesEventArgs> CustomizeWindowStatusMessages;

        protected override void OnActivated() { base.OnActivated(); Frame.ViewChanged += Frame_ViewChanged; }
        protected override void OnDeactivated() { Frame.ViewChanged -= Frame_ViewChanged; base.OnDeactivated(); }
        void Frame_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            if (e.View == null) return;
            e.View.ControlsCreated += (s, a) => e.View.Control.ParentChanged += (c, p) => { if (Frame?.View == e.View) { UpdateWindowCaption(); UpdateWindowStatusMessages(); } };
        }

        public void UpdateWindowCaption()
        {
            var caption = new WindowCaption(Frame.View?.Caption, Application?.ApplicationName);
            CustomizeWindowCaption?.Invoke(this, new CustomizeWindowCaptionEventArgs(caption));
            if (Frame.Template is Form form) form.Text = caption.Text;
        }

        public void UpdateWindowStatusMessages()
        {
            var messages = new List<string>();
            CustomizeWindowStatusMessages?.Invoke(this, new CustomizeWindowStatusMessagesEventArgs(messages));
            if (!(Frame.Template is Form form)) return;
            var strip = form.Controls.OfType<StatusStrip>().FirstOrDefault();
            if (strip == null) form.Controls.Add(strip = new StatusStrip());
            strip.Items.Clear();
            foreach (string message in messages) strip.Items.Add(message);
        }
    }
}
