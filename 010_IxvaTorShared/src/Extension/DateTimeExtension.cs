/*
 * Converts a DateTime to whole Unix seconds; DateTimeOffset treats an Unspecified kind as local
 * time.
 */
namespace IxvaTor.Shared.Extension
{
    using System;

    public static class DateTimeExtension
    {
        public static long ToUnixTime(this DateTime dateTime) => new DateTimeOffset(dateTime).ToUnixTimeSeconds();
    }
}
