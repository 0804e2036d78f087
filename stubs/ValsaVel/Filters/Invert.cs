// Stand-in for ValsaVel.Libraries.Imaging.Filters.Invert (ValsaVel imaging library), written
// for VividScreenshot: each colour channel becomes 255 minus itself.
namespace ValsaVel.Libraries.Imaging.Filters
{
    public class Invert : PixelFilter
    {
        protected override void Process(int[] source, int[] result, int width, int height)
        {
            for (int i = 0; i < source.Length; i++)
                result[i] = source[i] ^ 0x00FFFFFF;
        }
    }
}
