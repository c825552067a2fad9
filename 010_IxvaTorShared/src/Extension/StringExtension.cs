/*
 * String helpers for cleaning file names, case-insensitive tests, bounded substrings, unique-name
 * generation, and parsing text into enums, numbers, booleans, colors, margins, fonts, sizes,
 * points and serialized objects. Most parsers take a fallback value and return it in place of an
 * exception; FromJson is the exception, since it rethrows by default. ToInt, ToBool and the
 * culture-less ToFloat use the current culture. The other numeric parsers use a culture or
 * separator passed in, which the other extension files give as LocalizationInfo.InvariantCulture.
 * XML, JSON, key/value and file writing go to this library's serialization and file classes.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using IxvaTor.Shared.IO.FileSystem;
    using IxvaTor.Shared.IO.Serialization.Json;
    using IxvaTor.Shared.IO.Serialization.KeyValue;
    using IxvaTor.Shared.IO.Serialization.Xml;
    using IxvaTor.Shared.Localization;

    public static class StringExtension
    {
        public static string SanitazeFileName(this string input, char replacement = '_')
        {
            // Replaces every character in Path.GetInvalidFileNameChars, so "a/b" becomes "a_b".
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                input = input.Replace(c, replacement);
            }

            return input;
        }

        public static bool ContainsIgnoreCase(this string input, string value)
        {
            if (input == null)
            {
                return false;
            }

            // A null input gives false. A null value is treated as empty, so any non-null input
            // contains it. Lowercasing uses the current culture.
            return (input.ToLower()).Contains(value?.ToLower() ?? "");
        }

        /// <summary>
        /// Any length of zero or less means "to the end", and so does a length past the end; an
        /// out-of-range start or a null value gives an empty string.
        /// </summary>
        public static string GetSafeSubstring(this string value, int startIndex, int length = 0)
        {
            try
            {
                // For example, ("abcdef", 2, 3) gives "cde" and ("abc", 1, 10) gives "bc".
                if (length > 0)
                {
                    return value.Substring(startIndex, Math.Min(length, value.Length - startIndex));
                }
                else
                {
                    return value.Substring(startIndex);
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string GetIndexed(this string input, Func<string, bool> isValid, string delimiter = "-", int from = 1)
        {
            var i = from;
            var ret = $"{input}{delimiter}{i}";
            // Calls isValid with input, delimiter and a number until one is accepted. The first
            // two candidates both use from, so with from 1 it tries "x-1", "x-1", then "x-2".
            // isValid must accept some candidate eventually, since there is no upper bound.
            while (!isValid(ret))
            {
                ret = $"{input}{delimiter}{i}";
                ++i;
            }

            return ret;
        }

        public static T ToEnum<T>(this string input, T defaultValue) where T : struct
        {
            // Parsing ignores case. Enum.TryParse also accepts numeric text, so "7" parses even
            // when no member has that value.
            if (Enum.TryParse(input, true, out T val))
            {
                return val;
            }

            return defaultValue;
        }

        public static T FromXml<T>(this string input)
        {
            try
            {
                var str = input;
                var item = default(T);
                // default(T) is passed as the fallback to XmlSerialization.Deserialize, and any
                // exception also gives default(T).
                item = XmlSerialization.Deserialize<T>(str, item);
                return item;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Supports 
        /// - [Margins Left=20 Right=20 Top=20 Bottom=20]
        /// - 20;20;20;20 
        /// - 20,20,20,20 
        /// </summary>
        public static Margins ToMargins(this string input, Margins margins = null)
        {
            // try margins with square brackets - [Margins Left=20 Right=20 Top=20 Bottom=20]
            try
            {
                // Lowercases the input and drops brackets before any attempt, so every later
                // format sees the same text. For example, "[Margins Left=20 Right=20 Top=20
                // Bottom=20]" becomes "margins left=20 right=20 top=20 bottom=20".
                input = input.ToLower().Replace("[", string.Empty).Replace("]", string.Empty);
                if (input.StarsWithIgnoreCase("margins "))
                {
                    var parts = input.Substring("margins ".Length).Split(' ');
                    if (parts.Length == 4)
                    {
                        // Values are taken by position after '=', so they must come in left,
                        // right, top, bottom order. A part without '=' throws, and the next format
                        // is tried.
                        var l = parts[0].Split('=')[1].ToInt();
                        var r = parts[1].Split('=')[1].ToInt();
                        var t = parts[2].Split('=')[1].ToInt();
                        var b = parts[3].Split('=')[1].ToInt();
                        return new Margins(l, r, t, b);
                    }
                }
            }
            catch
            {

            }

            try
            {
                var parts = input.Split(';');
                // Tries ';' first, then ','. Any count other than four falls through to the next
                // attempt.
                if(parts.Length != 4)
                {
                    parts = input.Split(',');
                }

                if (parts.Length == 4)
                {
                    return new Margins(parts[0].ToInt(), parts[1].ToInt(), parts[2].ToInt(), parts[3].ToInt());
                }
            }
            catch
            {

            }

            try
            {
                // MarginsConverter is tried on text that neither form above handled.
                var converter = new MarginsConverter();
                return (Margins)converter.ConvertFromString(input);
            }
            catch
            {
                
            }

            try
            {
                // The last attempt needs exactly four comma parts; anything else returns margins.
                var parts = input.Split(',');
                if (parts.Length != 4)
                {
                    return margins;
                }

                var left = parts[0].ToInt();
                var right = parts[1].ToInt();
                var top = parts[2].ToInt();
                var bottom = parts[3].ToInt();
                return new Margins(left, right, top, bottom);
            }
            catch
            {
                
            }

            return margins;
        }

        public static Font ToFont(this string input, Font font = null)
        {
            try
            {
                var converter = new System.Drawing.FontConverter();
                // FontConverter parses with the current culture, and any failure returns font.
                return (Font)converter.ConvertFromString(input);
            }
            catch
            {
                return font;
            }
        }

        public static Size ToSize(this string input, Size size = default(Size))
        {
            try
            {
                var converter = new System.Drawing.SizeConverter();
                // SizeConverter splits on the current culture's list separator, so en-US reads
                // "10, 20". Failures return size; ToPoint below parses the same way.
                return (Size)converter.ConvertFromString(input);
            }
            catch
            {
                return size;
            }
        }

        public static Point ToPoint(this string input, Point point = default(Point))
        {
            try
            {
                var converter = new System.Drawing.PointConverter();
                return (Point)converter.ConvertFromString(input);
            }
            catch
            {
                return point;
            }
        }

        public static Color ToColorFromName(this string input)
        {
            // Color.FromName does not throw. An unknown name gives a color whose IsKnownColor is
            // false.
            return Color.FromName(input);
        }

        /// <summary>
        /// Should support following colors string formats:
        /// a,r,g,b
        /// r,g,b
        /// color name
        /// </summary>
        public static Color ToColor(this string input, Color defaultColor = default(Color))
        {
            try
            {
                var parts = input.Split(',');
                // Fewer than three comma parts is treated as a color name; an unknown name gives
                // defaultColor.
                if (parts.Length < 3)
                {
                    var lColor = input.ToColorFromName();
                    return lColor.IsKnownColor ? lColor : defaultColor;
                }

                // Each channel is clamped to 0..255, and unparsable text becomes 0, e.g.
                // "300,x,10" gives 255,0,10. With four parts alpha comes first, so
                // "128,255,0,0" is alpha 128, red 255, green 0, blue 0.
                var lFirst = parts.Length > 3 ? 1 : 0;
                var r = parts[lFirst].ToInt().InRange(0, 255);
                var g = parts[lFirst + 1].ToInt().InRange(0, 255);
                var b = parts[lFirst + 2].ToInt().InRange(0, 255);
                var a = 0;
                if (parts.Length > 3)
                {
                    a = parts[0].ToInt().InRange(0, 255);
                }
                else
                {
                    a = byte.MaxValue;
                }

                return Color.FromArgb(a, r, g, b);
            }
            catch
            {
                return defaultColor;
            }
        }

        public static Color ToColor(this int input, Color defaultColor = default(Color))
        {
            try
            {
                // The int is read as 0xAARRGGBB with alpha in the top byte, so 0x00FF0000 is a
                // fully transparent red.
                return Color.FromArgb(input);
            }
            catch
            {
                return defaultColor;
            }
        }

        public static bool StartsWith(this string str, params char[] chars)
        {
            // Only the first character is compared, and an empty string gives false.
            if (str.Length == 0)
            {
                return false;
            }

            var start = str[0];
            foreach (var ch in chars)
            {
                if (start == ch)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool StarsWithIgnoreCase(this string str, string input)
        {
            // Uses an ordinal comparison, so culture rules do not affect the match;
            // EndsWithIgnoreCase and EqualsIgnoreCase do the same.
            return str.StartsWith(input, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EndsWithIgnoreCase(this string str, string input)
        {
            return str.EndsWith(input, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ToFile(this string str, string path)
        {
            // Returns whatever FileUtils.WriteAll reports.
            return FileUtils.WriteAll(path, str);
        }

        public static bool EqualsIgnoreCase(this string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }

        public static string ReplaceRange(this string input, char replacement, IEnumerable<char> strings)
        {
            foreach (var s in strings)
            {
                input = input.Replace(s, replacement);
            }

            return input;
        }

        public static string ReplaceRange(this string input, string replacement, IEnumerable<string> strings)
        {
            // Replacements run in sequence, so a later entry can match text an earlier one
            // produced. For example, replacing "ab" then "xc" with "x" turns "abc" into "xc" and
            // then into "x".
            foreach (var s in strings)
            {
                input = input.Replace(s, replacement);
            }

            return input;
        }

        /// <summary>
        /// returns valid string name of input and given function
        /// </summary>
        public static string GeneratedIndexedName(this string input, Func<string, bool> verifyFunc, int index = 1, int maxIndex = -1, string delimiter = "_")
        {
            // Returns input itself if verifyFunc accepts it. Otherwise it tries input, delimiter
            // and index counting up from index. A maxIndex of 0 or less means no limit; otherwise
            // an empty string comes back after maxIndex. For example, "Layer" with index 1 and
            // maxIndex 3 tries "Layer", "Layer_1", "Layer_2" and "Layer_3", then gives "".
            string ret = input;
            if (verifyFunc(ret))
            {
                return ret;
            }

            do
            {
                ret = $"{input}{delimiter}{index}";
                if (verifyFunc(ret))
                {
                    return ret;
                }

                ++index;
            }
            while (maxIndex <= 0 || index <= maxIndex);


            return string.Empty;
        }

        public static int CountLines(this string input)
        {
            // Counts newline characters plus a final line without one: "a\nb" and "a\nb\n" give 2.
            return input.Count(c => c == '\n') + (input.Length > 0 && !input.EndsWith("\n") ? 1 : 0);
        }

        public static IEnumerable<string> GetLines(this string str)
        {
            // Removes '\r' so that "\r\n" and "\n" both end a line. A trailing newline yields a
            // last empty entry, so "a\nb\n" gives three entries where CountLines gives 2.
            return str.Replace("\r", string.Empty).Split('\n');
        }

        public static T FromJson<T>(this string json, bool rethrow = true)
        {
            try
            {
                // rethrow defaults to true, so a parse error reaches the caller unless false is
                // passed.
                return JsonSerialiation.Deserialize<T>(json, LocalizationInfo.InvariantCulture);
            }
            catch
            {
                if (rethrow)
                {
                    throw;
                }

                return default(T);
            }
        }

        /// <summary>
        /// By default assume ';' for items delimiter and ':' for key/value delimiter
        /// </summary>
        public static Dictionary<string, string> FromKeyValue(this string keyValueData)
        {
            return KeyValueSerialization.FromString(keyValueData, ';', ':');
        }

        public static bool ToBool(this string input, bool defaultValue = false)
        {
            if (bool.TryParse(input, out var val))
            {
                return val;
            }

            return defaultValue;
        }

        public static int ToInt(this string input, int defaultValue = 0)
        {
            // int.TryParse uses the current culture and integer style, so "1.5" or "1,000" gives
            // defaultValue.
            if (int.TryParse(input, out var val))
            {
                return val;
            }

            return defaultValue;
        }

        public static float ToFloat(this string input, float defaultValue = 0)
        {
            // Uses the current culture, so the same text can parse differently under another
            // culture.
            if (float.TryParse(input, out var val))
            {
                return val;
            }

            return defaultValue;
        }

        public static float ToFloat(this string input, CultureInfo culture, float defaultValue = 0)
        {
            try
            {
                // Uses the given culture's number format; null or invalid input returns
                // defaultValue.
                return float.Parse(input, culture.NumberFormat);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static double ToDouble(this string input, NumberFormatInfo numberFormat, double defaultValue = 0)
        {
            try
            {
                return double.Parse(input, numberFormat);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static double ToDouble(this string input, CultureInfo culture, double defaultValue = 0)
        {
            // Passes the culture's NumberFormat to the overload above.
            return input.ToDouble(culture.NumberFormat, defaultValue);
        }

        public static double ToDouble(this string input, string delimiter, double defaultValue = 0)
        {
            // Only the decimal separator is changed; every other setting is a new
            // NumberFormatInfo's default.
            var format = new NumberFormatInfo() { NumberDecimalSeparator = delimiter };
            try
            {
                return double.Parse(input, format);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static string NameWithoutUnit(this string nameAndUnit)
        {
            // Cuts at the first " (", so "Speed (km/h)" gives "Speed". Text without " (" is
            // returned whole.
            var index = nameAndUnit.IndexOf(" (");
            if (index >= 0)
            {
                return nameAndUnit.Substring(0, index);
            }

            return nameAndUnit;
        }
    }
}
