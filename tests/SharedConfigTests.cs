/*
 * These tests check the shared settings layer through its static AppConfig entry points. Values
 * set on AppConfig.Main.Common are written by SaveAll into a JSON file under a "Settings" object,
 * and Load reads them back into memory. LoadCustomConfig imports JSON or legacy XML user settings,
 * optionally limited by value tags. Every test changes the same process-wide AppConfig object, so
 * the tests rely on TestEnvironment pointing all files at a per-run temporary folder and on serial
 * execution.
 */
using System.IO;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Config.Data.Types;
using IxvaTor.Shared.Extension;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class SharedConfigTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; the call only
        /// forces TestEnvironment's one-time setup.
        /// </summary>
        public SharedConfigTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>
        /// Writes into the per-run work folder and returns the full path; an earlier file of the
        /// same name is overwritten.
        /// </summary>
        private static string writeFile(string name, string text)
        {
            var path = Path.Combine(TestEnvironment.WorkPath, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SaveAllWritesChangedValuesThatReloadReadsBack()
        {
            AppConfig.Main.Common.Kp = 1.25;
            AppConfig.Main.Common.UnitSelection = "Imperial";
            AppConfig.SaveAll();

            // Parses the raw file rather than going through AppConfig, so the assertions check the
            // key names and values actually on disk.
            var json = JObject.Parse(File.ReadAllText(StaticConfig.ConfigPath));
            Assert.Equal("Imperial", (string)json["Settings"]["UnitSelection"]);

            Assert.Equal(1.25, (double)json["Settings"]["Kp"]);

            // Load replaces the in-memory values with those parsed from the file, so the
            // assertions after it prove the round trip.
            AppConfig.Load();
            Assert.Equal(1.25, AppConfig.Main.Common.Kp);
            Assert.Equal("Imperial", AppConfig.Main.Common.UnitSelection);
        }

        [Fact]
        public void KeysIgnoreCaseAndUnregisteredKeysReadNull()
        {
            var common = AppConfig.Main.Common;
            // The lowercase key "ambientpressure" reaches the AmbientPressure property, which
            // shows that indexer lookup ignores case.
            common["ambientpressure"] = 990d;
            Assert.Equal(990d, common.AmbientPressure);
            // The indexer gives null for this key while the typed property still yields its
            // default of true.
            Assert.Null(common["showChannelLabels"]);
            Assert.True(common.ShowChannelLabels);
            // Colours are compared by ToArgb because Color equality also compares names, and a
            // named Blue does not equal the same value built from numbers.
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), common.FixedY1Color.ToArgb());
        }

        [Fact]
        public void ConfigValueChangedIsRaisedOnlyForRealChanges()
        {
            var changes = 0;
            // Only events named RollerCirc, in any case, are counted, so other settings raising
            // the event do not disturb the count.
            AppConfig.Main.ConfigValueChanged += (s, e) => changes += e.Name.EqualsIgnoreCase("RollerCirc") ? 1 : 0;
            AppConfig.Main.Common.RollerCirc = 2.5f;
            // Assigning the same value again must not raise the event, so the count stays at 1.
            AppConfig.Main.Common.RollerCirc = 2.5f;
            Assert.Equal(1, changes);
        }

        [Fact]
        public void LoadCustomConfigImportsJsonWithTagFilter()
        {
            AppConfig.Main.Common.Kd = 0.5;
            AppConfig.Main.Common.UnitSelection = "Metric";
            // The file has "kd" in lower case and both "Ki" and "ki"; the test expects the later
            // "ki" (2.5) to win.
            var path = writeFile("import.json", "{ \"Settings\": { \"kd\": 3.5, \"Ki\": 1.5, \"ki\": 2.5, \"UnitSelection\": \"Imperial\" } }");

            // With the EngineSettings filter, Kd and Ki are imported, but UnitSelection keeps
            // "Metric" because it falls outside that tag.
            Assert.True(AppConfig.LoadCustomConfig(path, ConfigDataType.Json, new[] { ConfigValueTag.EngineSettings }));
            Assert.Equal(3.5, AppConfig.Main.Common.Kd);
            Assert.Equal(2.5, AppConfig.Main.Common.Ki);
            Assert.Equal("Metric", AppConfig.Main.Common.UnitSelection);

            // Without a filter, every key is imported, so UnitSelection now becomes "Imperial".
            Assert.True(AppConfig.LoadCustomConfig(path, ConfigDataType.Json));
            Assert.Equal("Imperial", AppConfig.Main.Common.UnitSelection);
        }

        [Fact]
        public void LoadCustomConfigRejectsAFileWithoutSettings()
        {
            // "{ }" has no "Settings" object, so the import is refused with false.
            var path = writeFile("empty.json", "{ }");
            Assert.False(AppConfig.LoadCustomConfig(path, ConfigDataType.Json));
        }

        [Fact]
        public void LoadCustomConfigImportsLegacyXmlUserSettings()
        {
            // This follows the user.config layout: scalars use serializeAs String, and arrays use
            // Xml as ArrayOfInt or ArrayOfDouble. Lower-case names such as customColors map onto
            // CustomColors.
            var path = writeFile("user.config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<sectionGroup name=\"userSettings\" type=\"System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\">" +
                "<section name=\"Dyno.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" allowExeDefinition=\"MachineToLocalUser\" requirePermission=\"false\" />" +
                "</sectionGroup></configSections><userSettings><Dyno.Properties.Settings>" +
                "<setting name=\"AmbientTemperature\" serializeAs=\"String\"><value>31.5</value></setting>" +
                "<setting name=\"AutoLogOn\" serializeAs=\"String\"><value>True</value></setting>" +
                "<setting name=\"customColors\" serializeAs=\"Xml\"><value><ArrayOfInt><int>1</int><int>2</int></ArrayOfInt></value></setting>" +
                "<setting name=\"maxDutyX\" serializeAs=\"Xml\"><value><ArrayOfDouble><double>80.5</double><double>70</double></ArrayOfDouble></value></setting>" +
                "</Dyno.Properties.Settings></userSettings></configuration>");

            Assert.True(AppConfig.LoadCustomConfig(path, ConfigDataType.Xml));
            Assert.Equal(31.5, AppConfig.Main.Common.AmbientTemperature);
            Assert.True(AppConfig.Main.Common.AutoLogOn);
            Assert.Equal(new[] { 1, 2 }, AppConfig.Main.Common.CustomColors);
            Assert.Equal(new[] { 80.5, 70 }, AppConfig.Main.Common.MaxDutyX);

            // Replacing the file with a directory of the same name makes writing impossible, and
            // Save must report this by returning false.
            var configuration = IxvaTor.Shared.Config.XmlImpl.UserConfig.LoadFromFile(path);
            File.Delete(configuration.FilePath);
            Directory.CreateDirectory(configuration.FilePath);
            Assert.False(new IxvaTor.Shared.Config.XmlImpl.UserConfig(configuration).Save("userSettings/Dyno.Properties.Settings"));
        }

        [Fact]
        public void TypedValuesRoundTripThroughTheJsonFile()
        {
            var common = AppConfig.Main.Common;
            // Point, int array and Color are not plain JSON values, so each must be turned into
            // text on save and parsed back on load.
            common.WindowLocation = new System.Drawing.Point(12, 34);
            common.CustomColors = new[] { 1, 2, 3 };
            common.LogoColor = System.Drawing.Color.FromArgb(10, 20, 30);
            AppConfig.SaveAll();
            AppConfig.Load();

            Assert.Equal(new System.Drawing.Point(12, 34), AppConfig.Main.Common.WindowLocation);
            Assert.Equal(new[] { 1, 2, 3 }, AppConfig.Main.Common.CustomColors);
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), AppConfig.Main.Common.LogoColor.ToArgb());
        }

        [Fact]
        public void PersistentPathIsKeptInThePersistentFile()
        {
            // The setter stores the value under the JSON key "ApplicationDataPath" in the separate
            // Persistent file, not in the main config file.
            AppConfig.Persistent.ApplicationPath = TestEnvironment.WorkPath;
            AppConfig.SaveAll();
            var json = JObject.Parse(File.ReadAllText(StaticConfig.Persistent.ConfigPath));
            Assert.Equal(TestEnvironment.WorkPath, (string)json["Persistent"]["ApplicationDataPath"]);
            Assert.False(string.IsNullOrEmpty(AppConfig.Persistent.DefaultApplicationDataPath));
        }
    }
}
