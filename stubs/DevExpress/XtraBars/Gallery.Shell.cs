// Stand-in for the vendor's ribbon galleries and skin paddings (DevExpress.XtraBars.Ribbon:
// GalleryItemGroup, GalleryItemGroupCollection, GalleryDropDown; DevExpress.XtraBars.Ribbon.Gallery:
// BaseGallery, StandaloneGallery, ItemCheckMode; DevExpress.Skins: SkinPaddingEdges). A stand-in
// written from the program's calls: plain holders of the groups and the settings the code sets.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.Skins
{
    public class SkinPaddingEdges
    {
        public int Left { get; set; }
        public int Right { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup> { }

    /// <summary>A drop-down showing a gallery.</summary>
    public class GalleryDropDown
    {
        public Gallery.StandaloneGallery Gallery { get; } = new Gallery.StandaloneGallery();
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { None, SingleCheck, Multiple }

    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public Size ImageSize { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public Skins.SkinPaddingEdges ItemImagePadding { get; set; } = new Skins.SkinPaddingEdges();
        public int RowCount { get; set; }
        public DefaultBoolean ScaleImages { get; set; } = DefaultBoolean.Default;
        public bool ShowGroupCaption { get; set; }
    }

    public class StandaloneGallery : BaseGallery
    {
        public bool AllowFilter { get; set; }
    }
}
