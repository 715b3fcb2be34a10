using System.Drawing;

namespace Tests
{
    internal static class Images
    {
        /// <summary>
        /// A bitmap of the pixels, given row by row.
        /// </summary>
        public static Bitmap FromPixels(Color[,] pixels)
        {
            var bitmap = new Bitmap(pixels.GetLength(1), pixels.GetLength(0));
            for (int y = 0; y < pixels.GetLength(0); y++)
            {
                for (int x = 0; x < pixels.GetLength(1); x++)
                {
                    bitmap.SetPixel(x, y, pixels[y, x]);
                }
            }
            return bitmap;
        }
    }
}
