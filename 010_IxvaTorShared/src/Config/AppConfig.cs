/*
 * Holds the application's two JSON-backed configurations as static state: the main config and a
 * persistent one. Init builds the persistent config and Load builds the main one, and each marks
 * the other's sections as ignored so the two split one set of sections. Load applies a pending
 * restore file first, and if the loaded main config is invalid it rebuilds it from the legacy XML
 * source. LoadCustomConfig copies an XML or JSON file into the main config, saves and reloads it,
 * and then raises ActiveConfigChanged. Init must run before Persistent or SaveAll is used, and
 * Load before Main, LoadCustomConfig or SaveAll.
 */
using System;
using System.Collections.Generic;
using IxvaTor.Shared.Base.Generics;
using IxvaTor.Shared.Config.Data;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Config.Data.Types;
using IxvaTor.Shared.Config.Factory;
using IxvaTor.Shared.Extension;
using IxvaTor.Shared.IO.FileSystem;
using IxvaTor.Shared.Logger;
using IxvaTor.Shared.Message;

namespace IxvaTor.Shared.Config
{
    public static class AppConfig
    {
        private static AppConfigData mJsonConfig;
        private static AppConfigData mPersistentConfig;
        private static PersistentAppConfigData mPersistentWrapper;

        public static event EventHandler ActiveConfigChanged;

        // Set by the host application.
        public static IConfigMigration Migration { get; set; }

        private static void handleRestoreFile(string path)
        {
            // With no restore file present, the current config file is left as it is.
            if (!FileUtils.Exists(path))
            {
                return;
            }

            // The restore file overwrites the config file and is then deleted, so it is applied
            // only once.
            FileUtils.Copy(path, StaticConfig.ConfigPath, true);
            FileUtils.Delete(path);
        }

        private static void onActiveConfigChanged()
        {
            try
            {
                // The sender is Main, which loads the main config on demand.
                ActiveConfigChanged?.Invoke(Main, EventArgs.Empty);
            }
            catch
            {
                // Listener failures are ignored.
            }
        }

        public static PersistentAppConfigData Persistent
        {
            get
            {
                // Only the Persistent section is loaded here, which matches the sections Init
                // loads.
                if (!mPersistentConfig.Loaded)
                {
                    mPersistentConfig.Load(ConfigSectionType.Persistent);
                }

                // The wrapper is created once around the persistent config instance and is then
                // reused on every later access.
                if (mPersistentWrapper == null)
                {
                    mPersistentWrapper = new PersistentAppConfigData(mPersistentConfig);
                }

                return mPersistentWrapper;
            }
        }

        public static AppConfigData Main
        {
            get
            {
                if (!mJsonConfig.Loaded)
                {
                    mJsonConfig.Load(null);
                }

                return mJsonConfig;
            }
        }

        public static bool LoadCustomConfig(string path, ConfigDataType type,
            IEnumerable<ConfigValueTag> tags = null)
        {
            IConfigSource lSource;

            // Any type other than Xml or Json returns false before the main config is touched.
            switch (type)
            {
                case ConfigDataType.Xml:
                    // The XML source is filled with the deserialized file.
                    lSource = new XmlConfigSource
                    {
                        Config = XmlImpl.UserConfig.LoadFromFile(path)
                    };
                    break;
                case ConfigDataType.Json:
                    lSource = new JsonConfigSource(path);
                    break;
                default:
                    return false;
            }

            var lPeer = new AppConfigData("copy", type, lSource)
            {
                Migration = Migration
            };

            lPeer.Load(null);

            // CopyConfig runs before Validate, so after a failed validation the in-memory main
            // config may already hold copied values. It is still neither saved nor announced.
            if (!copyConfig(lPeer, mJsonConfig, tags))
            {
                return false;
            }

            mJsonConfig.Save();
            // Reloading after the save makes the in-memory state match what was written to disk.
            mJsonConfig.Load(null);
            onActiveConfigChanged();
            return true;
        }

        private static bool copyConfig(AppConfigData source, AppConfigData dest,
            IEnumerable<ConfigValueTag> tags = null)
        {
            try
            {
                source.Load(null);
                dest.CopyConfig(source, tags);
                // The result is whether the destination validates against the source for the same
                // tags.
                return dest.Validate(source, tags);
            }
            catch (Exception lEx)
            {
                // Any exception from loading, copying or validating is logged and reported as
                // false.
                Singleton<Log>.Instance.Error("failed to copy config from", source.Name, "to", dest.Name,
                    "due to", lEx);
                return false;
            }
        }

        public static void Init()
        {
            mPersistentConfig = new AppConfigData("persistent", ConfigDataType.Json,
                new JsonConfigSource(StaticConfig.Persistent.ConfigPath));
            // Sessions and Common belong to the main config, so the persistent file does not hold
            // them.
            mPersistentConfig.IgnoreSection.AddRange(ConfigSectionType.Sessions, ConfigSectionType.Common);

            mPersistentConfig.Load(ConfigSectionType.Persistent);
            mPersistentConfig.Save();
        }

        public static void Load()
        {
            // Only the first call builds the main config. Later calls reload the same instance.
            if (mJsonConfig == null)
            {
                handleRestoreFile(StaticConfig.ConfigRestorePath);

                mJsonConfig = new AppConfigData("default", ConfigDataType.Json, new JsonConfigSource(StaticConfig.ConfigPath));
                mJsonConfig.Migration = Migration;

                // The persistent section is owned by the persistent config.
                mJsonConfig.IgnoreSection.Add(ConfigSectionType.Persistent);
            }

            mJsonConfig.Load(ConfigSectionType.Common, ConfigSectionType.Sessions);

            // The result of the legacy copy is not checked, so the main config is saved and
            // reloaded even if that copy failed.
            if (!mJsonConfig.IsValid)
            {
                copyConfig(new AppConfigData("legacy", ConfigDataType.Xml,
                    new XmlConfigSource())
                {
                    Migration = Migration,
                }, mJsonConfig);

                mJsonConfig.Save();
                mJsonConfig.Load(null);
            }
        }

        public static void SaveAll()
        {
            mPersistentConfig.Save();
            mJsonConfig.Save();
        }
    }
}
