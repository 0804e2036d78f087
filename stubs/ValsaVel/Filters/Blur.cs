// Stand-in for ValsaVel.Libraries.Imaging.Filters.Blur (ValsaVel imaging library), written for
// VividScreenshot: each pixel becomes the mean of its 3x3 neighbourhood.
namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Blur : PixelFilter
    {
        private static readonly int[] kernel = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };

        protected override void Process(int[] source, int[] result, int width, int height)
        {
            Convolve(source, result, width, height, kernel, 9);
        }
    }
}
