/*
 * Holds process-wide file paths and file-type constants. Init must run before the path properties
 * are used. It sets the root folder, derives the backup, data, temp and logs folders and
 * config.json beneath it, and creates folders on disk. Until Init runs, those properties are null,
 * and DbPath and ConfigRestorePath are built from them. Persistent is created once, when the class
 * is first used.
 */
using System.IO;
using IxvaTor.Shared.IO.FileSystem;

namespace IxvaTor.Shared.Config
{
    public static class StaticConfig
    {
        /// <summary>
        /// An empty workPath makes the derived paths relative, because Path.Combine("", "backup")
        /// returns backup.
        /// </summary>
        public static void Init(string workPath)
        {
            ApplicationRootPath = workPath;

            if (!string.IsNullOrWhiteSpace(workPath))
            {
                ApplicationRootPath = workPath;
            }

            DirectoryUtils.Create(ApplicationRootPath);

            BackupPath = Path.Combine(ApplicationRootPath, "backup");
            DataPath = Path.Combine(ApplicationRootPath, "data");
            TempPath = Path.Combine(ApplicationRootPath, "temp");
            LogsPath = Path.Combine(ApplicationRootPath, "logs");
            ConfigPath = Path.Combine(ApplicationRootPath, "config.json");

            initWorkingDirs(ApplicationRootPath, ApplicationRootPath, BackupPath, DataPath, TempPath);
        }

        private static void initWorkingDirs(params string[] paths)
        {
            foreach (var path in paths)
            {
                DirectoryUtils.Create(path);
            }
        }

        #region Base Constants
        public const string RunExtension = "ydrun";
        public const string OldRunExtension = "csv";
        #endregion

        public static char CsvDelimiter
        {
            get { return ';'; }
        }

        public static string ApplicationName { get; } = "IxvaTor";

        #region Main Paths
        /// <summary>
        /// Gets the common application data path.
        /// </summary>
        public static string ApplicationCommonPath { get; private set; }

        /// <summary>
        /// Gets the application path.
        /// </summary>
        public static string ApplicationRootPath { get; private set; }

        /// <summary>
        /// Static initializers run in textual order, so ApplicationName above is already set when
        /// this line runs; moving Persistent above it would pass null. Creating it also creates the
        /// common-data folder the first time StaticConfig is touched.
        /// </summary>
        public static PersistentConfig Persistent { get; } = new PersistentConfig(ApplicationName);
        #endregion

        #region Config
        public static string ConfigPath { get; private set; }

        /// <summary>
        /// The config path with .restore appended, for example config.json.restore; before Init it
        /// is just .restore.
        /// </summary>
        public static string ConfigRestorePath
        {
            get { return ConfigPath + ".restore"; }
        }
        #endregion

        #region Secondary Paths
        /// <summary>
        /// Gets the backup path.
        /// </summary>
        public static string BackupPath { get; private set; }

        /// <summary>
        /// Gets the data path.
        /// </summary>
        public static string DataPath { get; private set; }

        /// <summary>
        /// Gets the logs path.
        /// </summary>
        public static string LogsPath { get; private set; }

        /// <summary>
        /// Gets the temp path.
        /// </summary>
        public static string TempPath { get; private set; }
        #endregion

        #region Files
        public static string DbPath
        {
            get
            {
                // Path.Combine throws ArgumentNullException if this is read before Init sets
                // DataPath.
                return Path.Combine(DataPath, "data.db");
            }
        }

        public static string ImportFilter
        {
            get
            {
                // File-dialog filter format: a description and its pattern separated by |, with
                // several patterns in one entry separated by ;.
                return "IxvaTor Databases|*.ixvator|Runs|*.csv;*.ydrun";
            }
        }

        public static string ExportFilter
        {
            get
            {
                return "IxvaTor Database|*.ixvator";
            }

        }

        public static string[] OldRunExtensions
        {
            get
            {
                // Extensions are given without the leading dot, with the older one first.
                return new[] { OldRunExtension, RunExtension };
            }

        }
        public static string DatabaseExtension
        {
            get
            {
                return "ixvator";
            }
        }
        #endregion
    }
}
