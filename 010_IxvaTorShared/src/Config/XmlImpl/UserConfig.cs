/*
 * Wraps a System.Configuration Configuration and exposes its client settings sections through
 * IConfigSection. LoadFromFile can open an arbitrary settings file, because OpenExeConfiguration
 * reads the file named after an executable plus .config. The constructor collects the sections
 * once, so GetSection and Sections reflect the configuration as it was when the instance was
 * created.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using IxvaTor.Shared.IO.FileSystem;

namespace IxvaTor.Shared.Config.XmlImpl
{
    public sealed class UserConfig
    {
        private readonly Configuration mConfig;

        public static Configuration LoadFromFile(string path)
        {
            // The configuration is read from tmp + ".config", the copy made below; for a temp name
            // abc.exe, that file is abc.exe.config.
            string tmp = FileUtils.GetRandomTempFile(".exe", false, true);
            string tmpcfg = tmp + ".config";

            // Overwrites any existing file with that name.
            FileUtils.Copy(path, tmpcfg, true);

            return ConfigurationManager.OpenExeConfiguration(tmp);
        }

        private readonly List<IConfigSection> mSections = new List<IConfigSection>();

        public UserConfig(Configuration config)
        {
            mConfig = config;
            fillupSettings(config);
        }

        /// <summary>
        /// Writes only modified sections, then refreshes the cached section so later reads see the
        /// new values. Returns false when the save fails.
        /// </summary>
        public bool Save(string sectionName)
        {
            try
            {
                mConfig.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(sectionName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region methods

        /// <summary>
        /// Rebuilds the section list from scratch, keeping only ClientSettingsSection entries
        /// inside user settings groups.
        /// </summary>
        private void fillupSettings(Configuration config)
        {
            mSections.Clear();

            for (int i = 0; i < config.SectionGroups.Count; ++i)
            {
                var sectionGroup = config.SectionGroups[i];
                // User settings live in user settings groups; the sections of other groups (such
                // as system.net under Mono) may fail to load.
                if (!(sectionGroup is UserSettingsGroup))
                {
                    continue;
                }
                int sectionCount = sectionGroup.Sections.Count;

                for (int j = 0; j < sectionCount; ++j)
                {
                    var section = sectionGroup.Sections[j];
                    if (section is ClientSettingsSection)
                    {
                        mSections.Add(new ClientUserConfigSection(section));
                    }
                }
            }
        }

        #endregion

        public string FilePath
        {
            get { return mConfig.FilePath; }
        }

        public IEnumerable<IConfigSection> Sections
        {
            get { return mSections; }
        }

        /// <summary>
        /// Matches the full section name, so shortName MyApp finds MyApp.Properties.Settings with
        /// the default postfix; returns null when no section matches.
        /// </summary>
        public IConfigSection GetSection(string shortName, string postfix = ".Properties.Settings")
        {
            return Sections.FirstOrDefault(s => s.Name == shortName + postfix);
        }
    }
}
