/*
 * Publishes two data channels, speed and distance, calculated from dyno roller RPM, and exports
 * itself to the host through MEF as an IDataIOProvider. The constructor migrates user settings.
 * initDynoDataConnection must run before samples arrive: it subscribes the sample handler, picks
 * units, and adds both channels to the list the host reads through pluginDataConnections. Each
 * sample then overwrites speed and either adds to distance or resets it.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using PluginContracts;
using DataConnection;
using IxvaTor.Shared.Config;

namespace SpeedAndDistance
{
    [Export(typeof(IDataIOProvider))]
    public class SpeedAndDistance : IDataIOProvider
    {
        private readonly OnePlugInDataConnection speed = new OnePlugInDataConnection();
        private readonly OnePlugInDataConnection distance = new OnePlugInDataConnection();
        /// <summary>
        /// Starts empty; initDynoDataConnection adds the speed and distance channels to it.
        /// </summary>
        private List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();


        public SpeedAndDistance()
        {
            // upgradeRequired defaults to true, so on the first start with fresh settings the
            // previous user values are copied over before the flag is cleared.
            if (Properties.Settings.Default.upgradeRequired)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.upgradeRequired = false;
            }
        }

        //Properties    
        public ToolStripMenuItem pluginMenuEntry
        {
            // No menu entry is offered; hotkeys below is null for the same reason.
            get { return null; }
        }    
        private ToolStripMenuItem menuEntry;
        public event ConfigChangeEventHandler OnConfigurationChange;

        public List<Keys> hotkeys
        {
            get { return null; }
        }

        public void hotkeyPressed(Keys hotkey)
        {
        }

        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get
            {
                return data;
            }
        }

        public string name
        {
            get
            {
                return "Speed and Distance";
            }
        }

        public string pluginDescription
        {
            get
            {
                return "This plugin provides gauges and logging of speed and distance.";
            }
        }

        public string version
        {
            get
            {
                return "1.3";
            }
        }

        public void initDynoDataConnection()
        {
            // Removing before adding keeps the handler attached once even if initialization runs
            // repeatedly.
            DynoDataConnection.OnDynoDataReceived -= DynoDataReceivedEventHandler;
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;

            speed.name = "Speed";
            // Any UnitSelection other than exactly "Metric" falls through to imperial units.
            if (AppConfig.Main.Common.UnitSelection == "Metric")
            {
                speed.unit = "kph";
            }
            else
            {
                speed.unit = "mph";
            }
            speed.graphPane = 1;
            speed.isY2Axis = true;
            speed.showGaugeInRunWindow = true;
            speed.updatedDuringRawDataImport = true;
            speed.applyNoiseFiltering = true;
            distance.name = "Distance";
            if (AppConfig.Main.Common.UnitSelection == "Metric")
            {
                distance.unit = "m";
            }
            else
            {
                distance.unit = "ft";
            }
            distance.graphPane = 1;
            distance.sampleDelay = 0;
            distance.updatedDuringRawDataImport = true;
            distance.isY2Axis = true;
            distance.showGaugeInRunWindow = true;
            distance.applyNoiseFiltering = true;

            // The Contains checks keep repeated initialization from adding duplicate channels.
            if (!data.Contains(speed))
            {
                data.Add(speed);
            }
            if (!data.Contains(distance))
            {
                data.Add(distance);
            }

            foreach (var d in data)
            {
                d.pluginName = name;
            }
        }

        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            // vsensor is roller RPM divided by the drive ratio. If circumference is in metres,
            // 1000 rpm with a 2 m circumference gives 1000 * 2 * 60 / 1000 = 120 kph.
            float vsensor = e.processedDynoSample.rollerRPM / AppConfig.Main.Common.SpeedDriveRatio;
            if (AppConfig.Main.Common.UnitSelection == "Metric")
            {
                // Speed is displayed in kph
                speed.y = vsensor * SensorAndBrakeConfig.dynoTypeAndSize.circumference * 60 / 1000;

                // Distance only accumulates while logging. Otherwise it is held at zero, so each
                // logged run counts from zero. Each sample adds revolutions per second times
                // circumference times the sample's timeStamp.
                if (!DynoDataConnection.isLogging)
                {
                    distance.y = 0;
                }
                else
                {
                    // distance is displayed in meter
                    distance.y += (vsensor / 60.0f * SensorAndBrakeConfig.dynoTypeAndSize.circumference *
                        e.processedDynoSample.timeStamp);
                }
            }
            else
            {
                // Speed is displayed in mph
                speed.y = vsensor * SensorAndBrakeConfig.dynoTypeAndSize.circumference * 60 / 1000 * 0.621371f;

                // The imperial branch reuses the metric formulas. Speed is scaled by 0.621371 to
                // get mph, and each distance increment is scaled by 3.28084 to get feet.
                if (!DynoDataConnection.isLogging)
                {
                    distance.y = 0;
                }
                else
                {
                    // distance is displayed in ft
                    distance.y += (vsensor / 60.0f * SensorAndBrakeConfig.dynoTypeAndSize.circumference *
                        e.processedDynoSample.timeStamp * 3.28084f);
                }
            }
        }
    }
}
