/*
 * Converts points and sizes to and from "x;y" text, and a PointF to a Point. Serialize writes ';'.
 * The Deserialize methods accept ';' or ',' and fall back to the given default when the text has
 * too few parts.
 */
namespace IxvaTor.Shared.Extension
{
    using System.Drawing;

    public static class PointExtension
    {
        public static Point ToPoint(this PointF point)
        {
            // The int cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
            return new Point((int)point.X, (int)point.Y);
        }

        public static string Serialize(this Point point)
        {
            return string.Format("{0};{1}", point.X, point.Y);
        }

        /// <summary>
        /// Supports formats:
        /// 11;22
        /// 11,22
        /// </summary>
        public static Point DeserializePoint(this string str, Point defaultValue)
        {
            try
            {
                // If ';' does not give exactly two parts, the text is split on ',' instead. Fewer
                // than two parts throws and returns defaultValue. A part that is not a number
                // becomes 0 through ToInt, so "5;x" gives (5, 0).
                var parts = str.Split(';');
                if (parts.Length != 2)
                {
                    parts = str.Split(',');
                }

                return new Point(parts[0].ToInt(), parts[1].ToInt());
            }
            catch
            {
                return defaultValue;
            }
        }

        public static string Serialize(this Size size)
        {
            return string.Format("{0};{1}", size.Width, size.Height);
        }

        /// <summary>
        /// Supports formats:
        /// 11;22
        /// 11,22
        /// </summary>
        public static Size DeserializeSize(this string str, Size defaultValue)
        {
            try
            {
                // Parses the same way as DeserializePoint, e.g. "640,480" gives a width of 640 and
                // a height of 480.
                var parts = str.Split(';');
                if (parts.Length != 2)
                {
                    parts = str.Split(',');
                }

                return new Size(parts[0].ToInt(), parts[1].ToInt());
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
