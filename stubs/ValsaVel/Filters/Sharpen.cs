// Stand-in for ValsaVel.Libraries.Imaging.Filters.Sharpen (ValsaVel imaging library), written
// for VividScreenshot: a 3x3 sharpening kernel, five times the pixel less its four neighbours.
namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Sharpen : PixelFilter
    {
        private static readonly int[] kernel = { 0, -1, 0, -1, 5, -1, 0, -1, 0 };

        protected override void Process(int[] source, int[] result, int width, int height)
        {
            Convolve(source, result, width, height, kernel, 1);
        }
    }
}
