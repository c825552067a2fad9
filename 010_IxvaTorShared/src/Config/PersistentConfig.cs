/*
 * Builds a per-application folder under the machine-wide common application data directory,
 * creates it on disk, and exposes the path of config.json inside it.
 */
#region using
using System;
using System.IO;
using IxvaTor.Shared.IO.FileSystem; 
#endregion

namespace IxvaTor.Shared.Config
{
	public class PersistentConfig
	{
		public PersistentConfig(string applicationName)
		{
			if (ApplicationName != null)
			{
				throw new InvalidOperationException();
			}
			ApplicationName = applicationName;

			// Persistent
			ApplicationCommonPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ApplicationName);
			// The folder is created in the constructor, so creating an instance writes to the file
			// system.
			DirectoryUtils.Create(ApplicationCommonPath);

			ConfigPath = Path.Combine(ApplicationCommonPath, "config.json");
		}
		public string ApplicationName { get; private set; }

		public string ApplicationCommonPath { get; private set; }

		public string ConfigPath { get; private set; }
	}
}
