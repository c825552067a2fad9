/*
 * Number helpers: a boolean view of an int, clamping, Unix time conversion, and two formatters
 * that choose the number of decimal places from the magnitude. The formatters and DecimalSeparator
 * use the current culture, so their output changes with the thread's culture.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Globalization;

    public static class NumericExtension
    {
        public static string DecimalSeparator
        {
            get
            {
                return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
        }

        public static bool ToBool(this int value)
        {
            return value != 0;
        }

        public static float ToFloat(this double value)
        {
            return (float)value;
        }

        /// <summary>
        /// Assumes min &lt;= max; otherwise a value below min returns min even when that exceeds
        /// max.
        /// </summary>
        public static int InRange(this int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }

            if (value > max)
            {
                return max;
            }

            return value;
        }

        public static DateTime FromUnixSeconds(this long value)
        {
            // The DateTime of a DateTimeOffset built from Unix seconds holds UTC time but has Kind
            // Unspecified.
            return DateTimeOffset.FromUnixTimeSeconds(value).DateTime;
        }

        public static string ToFormattedStringX(this double d)
        {
            // For example, 0.5 gives "0.50", 5.27 gives "5.3", 42 gives "42.0" and 123.4 gives
            // "123". Values from 1 up to but not including 100 all get one decimal place.
            if (Math.Abs(d) < 1)
            {
                return d.ToString("0.00");
            }

            if (Math.Abs(d) < 10)
            {
                return d.ToString("0.0");
            }

            if (Math.Abs(d) < 100)
            {
                return d.ToString("0.0");
            }

            return d.ToString("0");
        }

        public static string ToFormattedStringY(this double d)
        {
            // For example, 0.1234 gives "0.123", 3.14159 gives "3.14" and 12.5 gives "12.5".
            if (Math.Abs(d) < 1)
            {
                return d.ToString("0.000");
            }

            if (Math.Abs(d) < 10)
            {
                return d.ToString("0.00");
            }

            return d.ToString("0.0");
        }
    }
}
