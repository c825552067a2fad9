/*
 * Converts fonts to and from text. Serialize writes "name;size;style" with the size in points,
 * formatted invariantly. DeserializeFont reads that form back, but first tries
 * ConvertFromWinFormsString for the "Name, 8pt" style text. CreateFont retries a rejected style as
 * Regular. Parse failures end in the caller's default font or in null, not in an exception.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using IxvaTor.Shared.Localization;

    public static class FontExtension
    {
        public static Font CopyFont(this Font font)
        {
            // The copy keeps only the family and size, so a bold font copies as regular.
            return new Font(font.FontFamily, font.Size);
        }

        public static string Serialize(this Font font)
        {
            var size = font.SizeInPoints.ToString(CultureInfo.InvariantCulture);
            // Enum.GetName returns null for a combined style such as Bold|Italic, so the third
            // part is then empty and reads back as Regular.
            var style = Enum.GetName(typeof(FontStyle), font.Style);
            return font.Name + ";" + size + ";" + style;
        }

        public static Font DeserializeFont(this string font, Font defaultFont)
        {
            try
            {
                // Combo Box has weird font string
                var cboxFont = ConvertFromWinFormsString(font);
                if (cboxFont != null)
                {
                    return cboxFont;
                }

                // Reached when ConvertFromWinFormsString gives null; for example "Arial;10;Bold"
                // splits into name, size and style. Text with no ';' throws on fontParts[1], and
                // defaultFont is returned.
                var fontParts = font.Split(';');

                var name = fontParts[0];

                // remove pt string
                var index = fontParts[1].IndexOf("pt", StringComparison.InvariantCultureIgnoreCase);
                // The index > 0 test leaves a size that begins with "pt" untouched, and that size
                // then fails to parse.
                if (index > 0)
                {
                    fontParts[1] = fontParts[1].Substring(0, index);
                }

                // An unparsable size becomes 0. Font rejects a size of 0, so CreateFont returns
                // null and defaultFont is used.
                var size = fontParts[1].ToFloat(CultureInfo.InvariantCulture, 0);
                var style = FontStyle.Regular;
                if (fontParts.Length >= 3)
                {
                    // Matches the style by name, ignoring case; an unknown name gives Regular.
                    style = fontParts[2].ToEnum(FontStyle.Regular);
                }

                return CreateFont(name, size, style) ?? defaultFont;
            }
            catch
            {
                return defaultFont;
            }
        }

        /// <summary>
        /// Returns null instead of throwing. When a family rejects the requested style, it gets a
        /// second try with Regular.
        /// </summary>
        private static Font CreateFont(string name, float size, FontStyle style)
        {
            try
            {
                return new Font(name, size, style);
            }
            catch 
            {

            }
            
            // Try to create with only regular style
            try
            {
                return new Font(name, size, FontStyle.Regular);
            }
            catch
            {
                
            }

            return null;
        }

        /// <summary>
        ///  Convert from default c# comboxbox Font.ToString() formatted font.
        ///  [Font: Name=Consolas, Size=8.25, Units=3, GdiCharSet=1, GdiVerticalFont=False, Style=Regular]
        ///  example input string "Courier New, 8pt"
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public static Font ConvertFromWinFormsString(string font)
        {
            try
            {
                // Text with no "pt" is not in this format; the null result sends DeserializeFont
                // on to its ';' parser.
                var fUnitIndex = font.LastIndexOf("pt"); // example "Courier New, 8pt"
                if (fUnitIndex == -1)
                {
                    return null;
                }

                // get fontstyle
                var style = FontStyle.Regular;
                // Searches everything after "pt" for a style name, e.g. "Arial, 10pt, style=Bold"
                // gives Bold. Only one style is taken: the first FontStyle name, in Enum.GetNames
                // order, that occurs in the text.
                var styleSubstr = font.GetSafeSubstring(fUnitIndex + 2, 0).ToLowerInvariant();
                if (!string.IsNullOrWhiteSpace(styleSubstr))
                {
                    var fontStyles = Enum.GetNames(typeof(FontStyle));
                    foreach (var s in fontStyles)
                    {
                        var lower = s.ToLowerInvariant();
                        if (styleSubstr.Contains(lower))
                        {
                            style = (FontStyle)Enum.Parse(typeof(FontStyle), s);
                            break;
                        }
                    }
                }

                var sizeStartIndex = -1;
                var givenDelimiter = false;
                var chars = new List<char>();
                // Walks back from just before "pt" to the first space, collecting digits in
                // reverse. The first non-digit met adds the decimal separator of
                // LocalizationInfo.InvariantCulture, and later non-digits are skipped. For
                // "Courier New, 8.25pt" this rebuilds 8, the separator, then 25.
                for (var i = fUnitIndex - 1; i >= 0; i--)
                {
                    var c = font[i];
                    if (c == ' ')
                    {
                        sizeStartIndex = i;
                        break;
                    }

                    if (char.IsDigit(c) == false)
                    {
                        if (!givenDelimiter)
                        {
                            givenDelimiter = true;
                            chars.AddRange(LocalizationInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator.ToCharArray().Reverse());
                        }

                        continue;
                    }

                    chars.Add(c);
                }

                chars.Reverse();
                var size = new string(chars.ToArray()).ToFloat(LocalizationInfo.InvariantCulture);
                // The name is the text before the space, less one character, which drops the
                // comma: "Courier New, 8pt" gives "Courier New". With no space, sizeStartIndex
                // stays -1, the length comes out as zero or less, and GetSafeSubstring takes the
                // whole string as the name.
                return new Font(font.GetSafeSubstring(0, sizeStartIndex - 1), size, style);
            }
            catch
            {
                return null;
            }
        }
    }
}
