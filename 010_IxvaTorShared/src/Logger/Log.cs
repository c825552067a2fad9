/*
 * Logging front end over log4net. LogConfig must be filled in before Log is first touched, because
 * Log's static constructor builds a rolling file appender at LogConfig.Path on the root logger and
 * the instance then takes its logger name and prefix from LogConfig. Each LoggerImpl joins its
 * prefix, an optional method name and the message parts into one line and hands it to the level's
 * log function, also echoing to the console when EnableTrace is on. Log forwards its own calls to
 * a LoggerImpl prefixed "Global" unless a prefix is set, and CreateContextLogger makes named ones
 * sharing the same log4net logger.
 */
namespace IxvaTor.Shared.Logger
{
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using IxvaTor.Shared.Base.Generics;


    /// <summary>
    /// Path must be set before Log is first used: Path.Combine throws on null, which would fail
    /// Log's static setup.
    /// </summary>
    public static class LogConfig
    {
        public static string Prefix { get; set; }
        public static string Name { get; set; }
        public static string Path { get; set; }
        public static bool EnableTrace { get; set; }
    }

    public sealed partial class LoggerImpl
    {
        private enum LogLevel
        {
            Info,
            Warn,
            Error
        }

        private readonly ILog mLogger;
        private readonly string mPrefix;

        /// <summary>
        /// Set by WithMethod and kept for every later message from this instance until set again,
        /// so messages from other methods carry the old name.
        /// </summary>
        private string mCurrentMethodName;
        private static bool mIsTraceListenerAdded;

        public LoggerImpl(ILog logger, string name)
        {
            this.mLogger = logger;
            this.mPrefix = name;
        }

        /// <summary>
        /// Returns this same instance, so the name sticks: log.WithMethod().Info(...) tags the
        /// message with the calling member's name via CallerMemberName.
        /// </summary>
        public LoggerImpl WithMethod([CallerMemberName] string caller = "")
        {
            this.mCurrentMethodName = caller;
            return this;
        }

        public void Info(params object[] parts) => this.writeMessage(LogLevel.Info, parts);

        public void Warn(params object[] parts) => this.writeMessage(LogLevel.Warn, parts);

        public void Error(params object[] parts) => this.writeMessage(LogLevel.Error, parts);

        /// <summary>
        /// Example: prefix "Net", method "Send", parts ("sent", 3, null) gives "Net.Send: sent 3
        /// &lt;null&gt;"; no parts gives "Net.Send: &lt;empty line&gt;".
        /// </summary>
        private StringBuilder getMessage(params object[] parts)
        {
            var message = new StringBuilder(this.mPrefix);
            if (this.mCurrentMethodName != null)
            {
                message.Append("." + this.mCurrentMethodName);
            }
            if (parts.Length > 0)
            {
                message.Append(": ");
                for (int i = 0; i < parts.Length; i++)
                {
                    // The last part gets no trailing space.
                    if (i == parts.Length - 1)
                    {
                        message.AppendFormat("{0}", parts[i] == null ? "<null>" : parts[i].ToString());
                    }
                    else
                    {
                        message.AppendFormat("{0} ", parts[i] == null ? "<null>" : parts[i].ToString());
                    }
                }
            }
            else
            {
                message.Append(": <empty line>");
            }
            return message;
        }

        /// <summary>
        /// Formats once and uses the same text for the log4net call and the console echo, which
        /// adds "&gt; " in front.
        /// </summary>
        private void writeMessage(LogLevel level, params object[] parts)
        {
            var log = this.getLogFunc(level);
            var message = this.getMessage(parts);

            // The null-conditional call skips the file log when no function is returned for the
            // level.
            log?.Invoke(message.ToString());
            if (LogConfig.EnableTrace)
            {
                // The flag is shared, so one ConsoleTraceListener is added for all loggers.
                if (!mIsTraceListenerAdded)
                {
                    Trace.Listeners.Add(new ConsoleTraceListener());
                    mIsTraceListenerAdded = true;
                }

                Console.WriteLine("> " + message);
            }
        }
    }

    public sealed class Log : Singleton<Log>
    {
        /// <summary>
        /// Runs once, before the first Log member is used: configures log4net, then registers a
        /// factory that creates Log through its private constructor.
        /// </summary>
        static Log()
        {
            initializeLogger();
            Singleton<Log>.Factory = () => new Log();
        }

        /// <summary>
        /// Every message of the process goes to &lt;ProcessName&gt;.trace in LogConfig.Path, as
        /// lines like "date [thread] LEVEL - message"; the root level All lets every level through.
        /// </summary>
        private static void initializeLogger()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository();

            var patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = "%date [%thread] %-5level - %message%newline";
            patternLayout.ActivateOptions();

            var appProcess = Process.GetCurrentProcess();

            var logFileName = string.Format("{0}.trace", appProcess.ProcessName);
            mCurrentLogFile = Path.Combine(LogConfig.Path, logFileName);

            var roller = new RollingFileAppender();
            roller.AppendToFile = true;
            roller.File = mCurrentLogFile;
            roller.Layout = patternLayout;
            roller.MaxSizeRollBackups = 5;
            roller.DatePattern = ".yyyy-MM-dd";
            roller.MaximumFileSize = "25MB";
            // Once rolls the existing file aside when the appender starts, so each run begins a
            // new file; MaxSizeRollBackups keeps up to five old ones.
            roller.RollingStyle = RollingFileAppender.RollingMode.Once;
            roller.StaticLogFileName = true;
            roller.ActivateOptions();

            hierarchy.Root.AddAppender(roller);
            hierarchy.Root.Level = log4net.Core.Level.All;
            hierarchy.Configured = true;
        }

        private static string mCurrentLogFile;

        /// <summary>
        /// Resolved when the instance is built, so LogConfig.Name must be set by then.
        /// </summary>
        private readonly ILog mLogger = LogManager.GetLogger(LogConfig.Name);
        private readonly LoggerImpl mLoggerImpl;

        private Log()
        {
            this.mLoggerImpl = new LoggerImpl(this.mLogger, LogConfig.Prefix ?? "Global");
        }

        /// <summary>
        /// Context loggers share this instance's log4net logger and file and differ only in prefix,
        /// e.g. CreateContextLogger&lt;Foo&gt;() starts lines with "Foo".
        /// </summary>
        public LoggerImpl CreateContextLogger<T>() => new LoggerImpl(this.mLogger, typeof(T).Name);

        public LoggerImpl CreateContextLogger(string name) => new LoggerImpl(this.mLogger, name);

        public void Info(params object[] parts) => this.mLoggerImpl.Info(parts);

        public void Warn(params object[] parts) => this.mLoggerImpl.Warn(parts);

        public void Error(params object[] parts) => this.mLoggerImpl.Error(parts);

        /// <summary>
        /// Full path of the trace file set up by the static constructor.
        /// </summary>
        public string CurrentLogFilePath => mCurrentLogFile;
    }
}
