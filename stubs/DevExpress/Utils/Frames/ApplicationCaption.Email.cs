// Stand-in for the vendor's caption strip (DevExpress.Utils.Frames.ApplicationCaption): the panel
// above a view with an image and a text. A stand-in in plain WinForms: a label.
using System.Windows.Forms;

namespace DevExpress.Utils.Frames
{
    public class ApplicationCaption : Label { }
}
