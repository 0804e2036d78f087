// Stand-in for ValsaVel.Libraries.Imaging.Filters.Pixellate (ValsaVel imaging library), written
// for VividScreenshot: the image becomes square blocks, each filled with its mean colour.
namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Pixellate : PixelFilter
    {
        private const int BlockSize = 8;

        protected override void Process(int[] source, int[] result, int width, int height)
        {
            for (int top = 0; top < height; top += BlockSize)
            {
                for (int left = 0; left < width; left += BlockSize)
                {
                    int bottom = System.Math.Min(height, top + BlockSize);
                    int right = System.Math.Min(width, left + BlockSize);
                    int alpha = 0, red = 0, green = 0, blue = 0;
                    for (int y = top; y < bottom; y++)
                    {
                        for (int x = left; x < right; x++)
                        {
                            int pixel = source[y * width + x];
                            alpha += Channel(pixel, 24);
                            red += Channel(pixel, 16);
                            green += Channel(pixel, 8);
                            blue += Channel(pixel, 0);
                        }
                    }
                    int count = (bottom - top) * (right - left);
                    int mean = Compose(alpha / count, red / count, green / count, blue / count);
                    for (int y = top; y < bottom; y++)
                        for (int x = left; x < right; x++)
                            result[y * width + x] = mean;
                }
            }
        }
    }
}
