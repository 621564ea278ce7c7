// Stand-in for the application framework's image loader (DevExpress.ExpressApp.Utils.ImageLoader).
// A stand-in: looks the image up by name in the "Images" folder beside the program.
using System;
using System.Drawing;
using System.IO;

namespace DevExpress.ExpressApp.Utils
{
    public class ImageInfo
    {
        public ImageInfo(string imageName, Image image) { ImageName = imageName; Image = image; }
        public string ImageName { get; }
        public Image Image { get; }
        public bool IsEmpty { get { return Image == null; } }
    }

    public class ImageLoader
    {
        static readonly ImageLoader instance = new ImageLoader();
        public static ImageLoader Instance { get { return instance; } }
        public string ImagesFolder { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

        /// <summary>
        /// Searches only ImagesFolder, unlike the framework's loader, which also reads images
        /// embedded in assemblies.
        /// </summary>
        public ImageInfo GetImageInfo(string imageName)
        {
            foreach (string ext in new[] { ".png", ".jpg", ".bmp", ".ico", ".gif" })
            {
                string path = Path.Combine(ImagesFolder, imageName + ext);
                if (File.Exists(path)) return new ImageInfo(imageName, Image.FromFile(path));
            }
            return new ImageInfo(imageName, null);
        }

        public ImageInfo GetLargeImageInfo(string imageName)
        {
            ImageInfo large = GetImageInfo(imageName + "_32x32");
            return large.IsEmpty ? GetImageInfo(imageName) : large;
        }
    }
}
