/*
 * Converts loosely typed objects into drawing and primitive types and into JSON text. Each TryTo
 * method returns the object itself when it already has the target type, parses it through the
 * string, font and point extensions when it is a string, and otherwise returns the caller's
 * default. JSON work goes through JsonSerialiation with LocalizationInfo.InvariantCulture.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using IxvaTor.Shared.IO.Serialization.Json;
    using IxvaTor.Shared.Localization;

    public static class ObjectExtension
    {
        public static T GetSimpleCopy<T>(this object obj)
        {
            // Copies by serializing to JSON and reading it back, so only what the serializer
            // writes survives. When ToJson fails it returns an empty string, and FromJson, which
            // rethrows by default, is then given that empty text.
            return obj.ToJson().FromJson<T>();
        }

        public static string ToJson(this object obj, bool rethrow = false)
        {
            try
            {
                return JsonSerialiation.Serialize(obj, LocalizationInfo.InvariantCulture);
            }
            catch
            {
                // With rethrow false, any serializer error is swallowed and an empty string is
                // returned.
                if (rethrow)
                {
                    throw;
                }

                return string.Empty;
            }
        }

        public static Margins TryToMargins(this object obj, Margins margins = null)
        {
            if (obj is Margins)
            {
                return (Margins)obj;
            }
            else if (obj is string)
            {
                // The margins default is passed to the string parser as its fallback, so
                // unparsable text also returns it.
                return ((string)obj).ToMargins(margins);
            }

            return margins;
        }

        public static Font TryToFont(this object obj, Font font = null)
        {
            if (obj is Font)
            {
                return (Font)obj;
            }
            else if (obj is string)
            {
                // The font default is passed on to DeserializeFont, which returns it when the text
                // cannot be read.
                return ((string)obj).DeserializeFont(font);
            }

            return font;
        }

        public static Size TryToSize(this object obj, Size size = default(Size))
        {
            if (obj is Size)
            {
                return (Size)obj;
            }
            else if (obj is string)
            {
                return ((string)obj).DeserializeSize(size);
            }

            return size;
        }

        public static Point TryToPoint(this object obj, Point defaultValue = default(Point))
        {
            if (obj is Point)
            {
                return (Point)obj;
            }
            else if (obj is string)
            {
                return ((string)obj).DeserializePoint(defaultValue);
            }

            return defaultValue;
        }

        public static Color TryToColorName(this object obj, Color defaultValue = default(Color))
        {
            if (obj is Color)
            {
                return (Color)obj;
            }
            else if (obj is string)
            {
                // Unlike TryToColor, a string here is read only as a color name. Color.FromName
                // does not throw for an unknown name, so defaultValue is never used for strings.
                return ((string)obj).ToColorFromName();
            }

            return defaultValue;
        }

        public static Color TryToColor(this object obj, Color defaultValue = default(Color))
        {
            if (obj is Color)
            {
                return (Color)obj;
            }
            else if (obj is string)
            {
                return ((string)obj).ToColor(defaultValue);
            }
            else if (obj is int)
            {
                // An int is read as a packed ARGB value.
                return ((int)obj).ToColor(defaultValue);
            }

            return defaultValue;
        }

        public static bool TryToBool(this object obj, bool defaultValue = false)
        {
            if (obj is bool)
            {
                return (bool)obj;
            }
            else if (obj is string)
            {
                // bool.TryParse accepts "true" or "false" in any case; "1" or "yes" gives
                // defaultValue.
                return ((string)obj).ToBool(defaultValue);
            }

            return defaultValue;
        }

        public static int TryToInt(this object obj, int defaultValue = 0)
        {
            if (obj is int)
            {
                return (int)obj;
            }
            
            if (obj is string)
            {
                // int.TryParse uses the current culture, and text that is not an integer gives
                // defaultValue.
                return ((string)obj).ToInt(defaultValue);
            }

            return defaultValue;
        }

        public static double TryToDouble(this object obj, double defaultValue = 0)
        {
            // Each type test is exact, so a boxed long or decimal matches no branch and returns
            // defaultValue.
            if (obj is int)
            {
                return Convert.ToDouble((int)obj);
            }
            else if (obj is double)
            {
                return (double)obj;
            }
            else if (obj is float)
            {
                return (float)obj;
            }
            else if (obj is string)
            {
                // Strings are parsed with LocalizationInfo.InvariantCulture, not the current
                // culture; this also applies in TryToFloat.
                return ((string)obj).ToDouble(LocalizationInfo.InvariantCulture, defaultValue);
            }

            return defaultValue;
        }

        public static float TryToFloat(this object obj, float defaultValue = 0)
        {
            if (obj is int)
            {
                return (float)(Convert.ToDouble((int)obj));
            }
            else if (obj is float)
            {
                return (float)obj;
            }
            else if (obj is double)
            {
                return (float)(double)obj;
            }
            else if (obj is string)
            {
                return ((string)obj).ToFloat(LocalizationInfo.InvariantCulture, defaultValue);
            }

            return defaultValue;
        }
    }
}
