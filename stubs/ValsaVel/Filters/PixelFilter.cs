// Part of the stand-in for the ValsaVel imaging library's filters, written for VividScreenshot:
// the pixel access the seven filters share. Pixels outside the image take the nearest edge pixel.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ValsaVel.Libraries.Imaging.Filters
{
    public abstract class PixelFilter
    {
        /// <summary>
        /// Returns a new bitmap of the same size with the filter applied.
        /// </summary>
        public Bitmap Apply(Bitmap source)
        {
            int width = source.Width;
            int height = source.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);
            int[] pixels = new int[width * height];
            int[] result = new int[width * height];

            BitmapData data = source.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            CopyRows(data, pixels, width, height, true);
            source.UnlockBits(data);

            Process(pixels, result, width, height);

            Bitmap target = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            data = target.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            CopyRows(data, result, width, height, false);
            target.UnlockBits(data);
            return target;
        }

        private static void CopyRows(BitmapData data, int[] pixels, int width, int height, bool read)
        {
            for (int y = 0; y < height; y++)
            {
                IntPtr row = new IntPtr(data.Scan0.ToInt64() + (long) y * data.Stride);
                if (read)
                    Marshal.Copy(row, pixels, y * width, width);
                else
                    Marshal.Copy(pixels, y * width, row, width);
            }
        }

        protected abstract void Process(int[] source, int[] result, int width, int height);

        protected static int Pixel(int[] source, int width, int height, int x, int y)
        {
            x = Math.Max(0, Math.Min(width - 1, x));
            y = Math.Max(0, Math.Min(height - 1, y));
            return source[y * width + x];
        }

        protected static int Channel(int pixel, int shift)
        {
            return (pixel >> shift) & 0xFF;
        }

        protected static int Compose(int alpha, int red, int green, int blue)
        {
            return (Clamp(alpha) << 24) | (Clamp(red) << 16) | (Clamp(green) << 8) | Clamp(blue);
        }

        private static int Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        /// <summary>
        /// Weights the 3x3 neighbourhood of each pixel by the kernel (row by row) and divides
        /// by the divisor; alpha is kept.
        /// </summary>
        protected static void Convolve(int[] source, int[] result, int width, int height, int[] kernel, int divisor)
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int red = 0, green = 0, blue = 0;
                    for (int k = 0; k < 9; k++)
                    {
                        int pixel = Pixel(source, width, height, x + k % 3 - 1, y + k / 3 - 1);
                        red += kernel[k] * Channel(pixel, 16);
                        green += kernel[k] * Channel(pixel, 8);
                        blue += kernel[k] * Channel(pixel, 0);
                    }
                    int alpha = Channel(source[y * width + x], 24);
                    result[y * width + x] = Compose(alpha, red / divisor, green / divisor, blue / divisor);
                }
            }
        }
    }
}
