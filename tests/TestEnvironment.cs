/*
 * The assembly attribute makes xUnit run tests one at a time, which the shared static config and
 * log require.
 */
using System;
using System.IO;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Logger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the shared library once as the host does: work folder, log, settings.
    /// </summary>
    public static class TestEnvironment
    {
        /// <summary>
        /// A new GUID-named temporary folder for each run keeps settings and logs apart from other
        /// runs.
        /// </summary>
        public static readonly string WorkPath = Path.Combine(Path.GetTempPath(), "ixvator-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            StaticConfig.Init(WorkPath);
            LogConfig.Path = Path.Combine(WorkPath, "logs");
            LogConfig.Name = "Tests";
            LogConfig.Prefix = "Tests";
            AppConfig.Init();
            AppConfig.Load();
        }

        /// <summary>
        /// Calling this empty method triggers the static constructor, which runs once.
        /// </summary>
        public static void Init()
        {
        }
    }
}
