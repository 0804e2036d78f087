// Stand-in for ValsaVel.Libraries.Imaging.Filters.Median (ValsaVel imaging library), written for
// VividScreenshot: each channel of a pixel becomes the median of that channel in its 3x3 neighbourhood.
using System;

namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Median : PixelFilter
    {
        protected override void Process(int[] source, int[] result, int width, int height)
        {
            int[] red = new int[9], green = new int[9], blue = new int[9];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    for (int k = 0; k < 9; k++)
                    {
                        int pixel = Pixel(source, width, height, x + k % 3 - 1, y + k / 3 - 1);
                        red[k] = Channel(pixel, 16);
                        green[k] = Channel(pixel, 8);
                        blue[k] = Channel(pixel, 0);
                    }
                    Array.Sort(red);
                    Array.Sort(green);
                    Array.Sort(blue);
                    result[y * width + x] = Compose(Channel(source[y * width + x], 24), red[4], green[4], blue[4]);
                }
            }
        }
    }
}
