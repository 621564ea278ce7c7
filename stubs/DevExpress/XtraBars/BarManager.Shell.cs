// Stand-in for the vendor's toolbar manager (DevExpress.XtraBars: BarManager, BarItem, BarEditItem;
// DevExpress.ExpressApp.Win.Controls.IBarManagerHolder). A stand-in written from the program's calls:
// a window template that has toolbars gives their items, each with its tag and width. The plain
// window templates here have a tool strip, not a bar manager, so none holds one.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        public object Tag { get; set; }
        public int Width { get; set; }
    }

    public class BarEditItem : BarItem { }

    public class BarManager
    {
        public List<BarItem> Items { get; } = new List<BarItem>();
    }
}

namespace DevExpress.ExpressApp.Win.Controls
{
    public interface IBarManagerHolder
    {
        XtraBars.BarManager BarManager { get; }
    }
}
