/*
 * Exposes facts about the entry assembly: name, location, folder and product version, read once in
 * the static constructor through AssemblyInfo. The folder and the parsed Version are computed
 * lazily on first use; the lazy factories read mAssemblyInfo, which is assigned after them, and
 * work because they run only once the constructor has finished.
 */
namespace IxvaTor.Shared.OperatingSystem.Assembly
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public sealed class AssemblyInfo
    {
        public AssemblyInfo(Assembly assembly)
        {
            this.Name = assembly.GetName().Name;
            this.FullPath = assembly.Location;
            // ProductVersion comes from the file's version resource and can be any text, so it is
            // parsed separately.
            this.Version = FileVersionInfo.GetVersionInfo(this.FullPath).ProductVersion;
        }

        public string Name { get; }
        public string FullPath { get; }
        public string Version { get; }
    }

    public static class Runtime
    {
        private static AssemblyInfo mAssemblyInfo;
        private static Lazy<string> mAssemblySourcePath;
        private static Lazy<Version> mAssemblyVersion;

        static Runtime()
        {
            mAssemblySourcePath = new Lazy<string>(() =>
            {
                var fileInfo = new FileInfo(AssemblyPath);
                return fileInfo.DirectoryName;
            });
            mAssemblyVersion = new Lazy<Version>(() =>
            {
                Version version;
                // A ProductVersion that Version.TryParse rejects, such as "1.2.3-beta", yields
                // version 0.0.
                return (Version.TryParse(mAssemblyInfo.Version, out version)) ? version : (new Version());
            });
            mAssemblyInfo = new AssemblyInfo(Assembly.GetEntryAssembly());
        }

        public static string AssemblyName => (mAssemblyInfo.Name);

        public static string AssemblyPath => mAssemblyInfo.FullPath;

        public static string AssemblySourcePath => mAssemblySourcePath.Value;

        public static Version AssemblyVersion => mAssemblyVersion.Value;

        public static string CommandLine => Environment.CommandLine;

        /// <summary>
        /// Includes the program path as the first element.
        /// </summary>
        public static IEnumerable<string> CommandLineArgs => Environment.GetCommandLineArgs();
    }
}
