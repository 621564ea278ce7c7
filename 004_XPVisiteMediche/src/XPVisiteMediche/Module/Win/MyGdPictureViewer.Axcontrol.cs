using GdPicture10;

namespace XPVisiteMediche.Module.Win
{
    public partial class MyGdPictureViewer
    {
        /// <summary>The viewer control, made by CreateControlCore.</summary>
        public GdViewer Axcontrol { get; private set; }
    }
}
