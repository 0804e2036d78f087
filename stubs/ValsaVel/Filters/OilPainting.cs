// Stand-in for ValsaVel.Libraries.Imaging.Filters.OilPainting (ValsaVel imaging library), written
// for VividScreenshot: each pixel takes the mean colour of the most frequent intensity band
// among the pixels at most Radius away.
namespace ValsaVel.Libraries.Imaging.Filters
{
    public class OilPainting : PixelFilter
    {
        private const int Radius = 2;
        private const int Bands = 20;

        protected override void Process(int[] source, int[] result, int width, int height)
        {
            int[] count = new int[Bands];
            int[] red = new int[Bands], green = new int[Bands], blue = new int[Bands];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    System.Array.Clear(count, 0, Bands);
                    System.Array.Clear(red, 0, Bands);
                    System.Array.Clear(green, 0, Bands);
                    System.Array.Clear(blue, 0, Bands);
                    for (int dy = -Radius; dy <= Radius; dy++)
                    {
                        for (int dx = -Radius; dx <= Radius; dx++)
                        {
                            int pixel = Pixel(source, width, height, x + dx, y + dy);
                            int r = Channel(pixel, 16), g = Channel(pixel, 8), b = Channel(pixel, 0);
                            int band = (r + g + b) * (Bands - 1) / (3 * 255);
                            count[band]++;
                            red[band] += r;
                            green[band] += g;
                            blue[band] += b;
                        }
                    }
                    int most = 0;
                    for (int band = 1; band < Bands; band++)
                        if (count[band] > count[most])
                            most = band;
                    result[y * width + x] = Compose(Channel(source[y * width + x], 24), red[most] / count[most], green[most] / count[most], blue[most] / count[most]);
                }
            }
        }
    }
}
