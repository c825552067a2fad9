/*
 * Formats a color as its red, green and blue bytes, e.g. "255, 128, 0"; alpha is dropped.
 */
namespace IxvaTor.Shared.Extension
{
    using System.Drawing;

    public static class ColorExtension
    {
        public static string ToRGB(this Color color)
        {
            return string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
        }
    }
}
