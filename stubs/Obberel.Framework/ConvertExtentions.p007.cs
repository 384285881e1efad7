// Stand-in for the maker's Obberel.Framework (not published), members the 007 add-on calls: Base64ToImage, the
// image a base64 text holds (the grids' orange-arrow glyph).
using System;
using System.Drawing;
using System.IO;

namespace Obberel.Framework
{
    public static partial class ConvertExtentions
    {
        public static Image Base64ToImage(this string base64)
        {
            var bytes = Convert.FromBase64String(base64);
            using var stream = new MemoryStream(bytes);
            // Image.FromStream keeps reading the stream: copy it into a bitmap that owns its pixels.
            using var image = Image.FromStream(stream);
            return new Bitmap(image);
        }
    }
}
