/*
 * Picks the wrapped logger's method that matches a log level.
 */
namespace IxvaTor.Shared.Logger
{
    using System;

    public sealed partial class LoggerImpl
    {
        private Action<string> getLogFunc(LogLevel level)
        {
            // Without a wrapped logger, the caller gets null and must check before invoking it.
            if (this.mLogger == null)
            {
                return null;
            }

            switch (level)
            {
                case LogLevel.Info:
                    return this.mLogger.Info;
                case LogLevel.Warn:
                    return this.mLogger.Warn;
                // Any level other than Info and Warn logs as Error.
                default:
                    return this.mLogger.Error;
            }
        }
    }
}
