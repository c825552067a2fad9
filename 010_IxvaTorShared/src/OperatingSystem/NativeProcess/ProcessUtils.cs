/*
 * Runs shell commands through hidden cmd.exe windows by writing them to a temporary .cmd script
 * and starting it, optionally elevated and optionally waiting; Restart launches a command and then
 * kills the current process.
 */
namespace IxvaTor.Shared.OperatingSystem.NativeProcess
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using IxvaTor.Shared.IO.FileSystem;

    public static class ProcessUtils
    {
        /// <summary>
        /// The command is wrapped in cmd /c with quotes and started without waiting, then this
        /// process is killed at once, so the command must not depend on it.
        /// </summary>
        public static void Restart(string commandLine, bool elevated = false)
        {
            RunCommand("cmd /c \"" + commandLine + "\"", elevated);
            Process.GetCurrentProcess().Kill();
        }

        public static void RunCommand(StringBuilder builder, bool elevated = false, int waitTimeout = 0)
        {
            ProcessUtils.RunCommand(builder.ToString(), elevated, waitTimeout);
        }

        public static void RunCommand(string command, bool elevated = false, int waitTimeout = 0)
        {
            // The .cmd script stays behind, since the command may still be running when this
            // returns.
            var tempFile = FileUtils.GetTempFile("cmd");
            File.WriteAllText(tempFile, command + "\r\nexit", Encoding.Default);

            RunCommandScript(tempFile, elevated, waitTimeout);
        }

        /// <summary>
        /// waitTimeout is in milliseconds; 0 or less returns at once, and a timeout returns without
        /// stopping the script. With elevated, the runas verb asks for administrator rights.
        /// </summary>
        public static void RunCommandScript(string path, bool elevated = false, int waitTimeout = 0)
        {
            var processInfo = new ProcessStartInfo();
            processInfo.Arguments = "/C \"" + path + "\"";
            processInfo.WindowStyle = ProcessWindowStyle.Hidden;

            if (elevated)
            {
                processInfo.Verb = "runas";
            }

            processInfo.CreateNoWindow = true;
            processInfo.FileName = "cmd.exe";

            // Process.Start can return null, hence the null-conditional Dispose; Dispose frees
            // only the handle and leaves the script running.
            var proc = Process.Start(processInfo);
            if (waitTimeout > 0)
            {
                proc.WaitForExit(waitTimeout);
            }
            proc?.Dispose();
        }
    }
}
