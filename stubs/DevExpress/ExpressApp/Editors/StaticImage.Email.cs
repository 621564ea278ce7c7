// Stand-in for the application framework's static-image view item (DevExpress.ExpressApp.Editors.
// StaticImage). A stand-in: a picture box showing the named image.
using System.Windows.Forms;

namespace DevExpress.ExpressApp.Editors
{
    public class StaticImage : ViewItem
    {
        public StaticImage(View view, string id) : base(view, id) { }
        public string ImageName { get; set; }
        protected override Control CreateControlCore() { return new PictureBox { Image = Utils.ImageLoader.Instance.GetImageInfo(ImageName).Image }; }
    }
}
