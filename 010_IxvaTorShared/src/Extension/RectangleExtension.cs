/*
 * Converts a RectangleF to a Rectangle, truncating the location through ToPoint and the width and
 * height through int casts.
 */
namespace IxvaTor.Shared.Extension
{
    using System.Drawing;

    public static class RectangleExtension
    {
        public static Rectangle ToRect(this RectangleF rect)
        {
            return new Rectangle(rect.Location.ToPoint(), new Size((int)rect.Width, (int)rect.Height));
        }
    }
}
