/*
 * Caches the horizontal and vertical resolution of a throwaway graphics surface in static fields,
 * read on first use of either property.
 */
using System.Drawing;

namespace XConsoleControl
{
    /// <summary>
    /// The screen's resolution, read once from a graphics surface.
    /// </summary>
    internal static class ScalableControl
    {
        private static float dpiX;
        private static float dpiY;

        public static float DpiX { get { ReadDpi(); return dpiX; } }

        public static float DpiY { get { ReadDpi(); return dpiY; } }

        private static void ReadDpi()
        {
            // A dpiX of 0, the static default, means not yet read; both fields are filled
            // together.
            if (dpiX != 0) return;
            using (Bitmap objBitmap = new Bitmap(1, 1))
            using (Graphics objGraphics = Graphics.FromImage(objBitmap))
            {
                dpiX = objGraphics.DpiX;
                dpiY = objGraphics.DpiY;
            }
        }
    }
}
