/*
 * Holds the Persistent section, which registers one option: the application data path. Its default
 * is the user's Documents folder joined with the application name. Reads go through GetString, and
 * writes go through the base indexer.
 */
using System;
using System.IO;

namespace IxvaTor.Shared.Config.Data.Types
{
    /// <summary>
    /// The Persistent section: the machine-wide application data path.
    /// </summary>
    public sealed class PersistentConfigData : ConfigData
    {
        public PersistentConfigData(Reader.IConfigReader reader) : base(ConfigSectionType.Persistent, reader)
        {
            // The default is taken from DefaultApplicationDataPath once, when the section is
            // constructed.
            Register("ApplicationDataPath", DefaultApplicationDataPath, ConfigValueType.String, ConfigValueTag.Unspecified);
        }

        public string DefaultApplicationDataPath
        {
            // The default is recomputed on each access, so it follows StaticConfig.ApplicationName
            // as it is at that moment.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), StaticConfig.ApplicationName); }
        }

        public string ApplicationDataPath
        {
            get { return GetString("ApplicationDataPath"); }
            set { this["ApplicationDataPath"] = value; }
        }
    }
}
