using System;
using System.IO;
using System.Windows.Forms;
using DataConnection;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Logger;

namespace DynoHost
{
    /// <summary>
    /// The example host: does the dyno program's part for the plug-ins and no more.
    /// Usage: DynoHost [work folder] [sample CSV] [dyno setup JSON]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var workPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(baseDir, "work"));
            var samplePath = args.Length > 1 ? args[1] : Path.Combine(baseDir, "sample.csv");
            var setupPath = args.Length > 2 ? args[2] : Path.Combine(baseDir, "dyno-setup.json");

            StaticConfig.Init(workPath);
            LogConfig.Path = Path.Combine(workPath, "logs");
            LogConfig.Name = "DynoHost";
            LogConfig.Prefix = "DynoHost";
            AppConfig.Init();
            AppConfig.Load();
            // As an installer would, create the plug-ins' shared data folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "UnaVisionPlugins"));
            DynoDataConnection.LoadSetup(setupPath);

            Application.EnableVisualStyles();
            Application.Run(new HostForm(baseDir, samplePath));
            AppConfig.SaveAll();
        }
    }
}
