// Stand-in for the tool tips and drawing helpers of the controls (DevExpress.Utils:
// ToolTipController, FormatType; DevExpress.Utils.Drawing: GraphicsCache). A stand-in: the controller
// keeps its settings and client controls (tips are not drawn); the cache draws on a Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) : this(obj, text, null) { }
        public ToolTipControlInfo(object obj, string text, string title) { Object = obj; Text = text; Title = title; }
        public object Object { get; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs(string toolTip) { ToolTip = toolTip; }
        public string ToolTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    public class ToolTipController
    {
        readonly List<Control> clients = new List<Control>();
        public bool ShowBeak { get; set; }
        public ToolTipType ToolTipType { get; set; }
        /// <summary>The object under the mouse the tip is being shown for.</summary>
        public object ActiveObject { get; private set; }
        /// <summary>
        /// Neither event is ever raised in this stub, unlike DevExpress, which raises both when the
        /// mouse rests over a client control.
        /// </summary>
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public void AddClientControl(Control control) { clients.Add(control); }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public void FillRectangle(Brush brush, Rectangle rect) { Graphics?.FillRectangle(brush, rect); }
        public void DrawString(string s, Font font, Brush brush, Rectangle rect, StringFormat format) { Graphics?.DrawString(s, font, brush, rect, format); }
    }
}
