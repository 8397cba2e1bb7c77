/*
 * Loads bitmaps by name from the NoteImage resources embedded in this assembly. The
 * ResourceManager is created on the first call and reused, and any exception, such as a non-bitmap
 * resource, yields null.
 */
using System.Resources;

namespace Selneza.FlexGrid.Note
{
    public class ResxImage
    {
        private const string flexImage = "Selneza.FlexGrid.Note.NoteImage";

        private static ResourceManager _resourceMng;

        public static System.Drawing.Bitmap GetBitmap(string name)
        {
            try
            {
                if (_resourceMng == null)
                    _resourceMng = new ResourceManager(flexImage, System.Reflection.Assembly.GetExecutingAssembly());

                return (System.Drawing.Bitmap)_resourceMng.GetObject(name);
            }
            catch
            {
                return null;
            }
        } 
    }
}
