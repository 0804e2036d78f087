// Stand-in for ValsaVel.Libraries.Imaging.Filters.Jitter (ValsaVel imaging library), written for
// VividScreenshot: each pixel takes the colour of a random pixel at most Radius away.
using System;

namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Jitter : PixelFilter
    {
        private const int Radius = 2;
        private Random random = new Random();

        protected override void Process(int[] source, int[] result, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int dx = random.Next(-Radius, Radius + 1);
                    int dy = random.Next(-Radius, Radius + 1);
                    result[y * width + x] = Pixel(source, width, height, x + dx, y + dy);
                }
            }
        }
    }
}
