// Stand-in for Syncfusion.Drawing.ImageType: the kind of image a slide is rendered to.
namespace Syncfusion.Drawing
{
    public enum ImageType
    {
        Bitmap,
        Metafile
    }
}
