/*
 * Polls an external command-line sensor reader once a second and turns each comma-separated line
 * it prints into temperature, pressure and humidity values. The values go into three data
 * connections, three labels in the configuration dialog and, when the configuration asks for it,
 * the shared plugin environment statics. The constructor builds the connections, prepares the
 * process and starts a timer. Timer_Tick does the reading and also finds and restarts the reader
 * executable. Dyno samples update engineRPM, and polling only runs while it is zero, so readings
 * stop while the engine turns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PluginContracts;
using DataConnection;
using System.Windows.Forms;
using IxvaTor.Shared.Config;
using System.Diagnostics;
using System.ComponentModel.Composition;
using IxvaTor.Shared;
using System.IO;
using System.Globalization;

namespace PTH200
{
    /// <summary>
    /// The MEF export lets a composition container find this class as an IDataIOProvider and create
    /// it through the parameterless constructor.
    /// </summary>
    [Export(typeof(IDataIOProvider))]
    public class PTH200 : IDataIOProvider
    {
        #region unused
        public event ConfigChangeEventHandler OnConfigurationChange;
        public List<Keys> hotkeys => null;
        public void hotkeyPressed(Keys hotkey)
        {
            
        }
        #endregion
        #region variables

        /// <summary>
        /// Written by DynoDataReceivedEventHandler and read by Timer_Tick, which skips all reading
        /// and path work whenever this is nonzero.
        /// </summary>
        private double engineRPM = 0;

        ToolStripMenuItem menuEntry = new System.Windows.Forms.ToolStripMenuItem();
        /// <summary>
        /// Holds the three connections in the order temperature, pressure, humidity; the
        /// constructor adds them and Timer_Tick keeps updating the same objects.
        /// </summary>
        public List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();
        PTH200Config pth200Config = new PTH200Config();

        Timer timer = new Timer();
        Process usbtenki = new Process();
        OnePlugInDataConnection humidity = new OnePlugInDataConnection();
        OnePlugInDataConnection pressure = new OnePlugInDataConnection();
        OnePlugInDataConnection temperature = new OnePlugInDataConnection();
        /// <summary>
        /// Starts empty, so File.Exists fails on the first tick and Timer_Tick runs its folder
        /// search.
        /// </summary>
        string exeFile="";
        #endregion
        public PTH200()
        {

            // Upgrade brings earlier stored user settings into the current store; clearing the
            // flag limits this to the first run while the flag still has its default of true.
            if (global::PTH200.Properties.Settings.Default.upgradeRequired)
            {
                global::PTH200.Properties.Settings.Default.Upgrade();
                global::PTH200.Properties.Settings.Default.upgradeRequired = false;
            }
            // Stays false until Timer_Tick parses a complete three-value line.
            AppConfig.Main.Common.EnvDataPluginAttached = false;
            pth200Config.temperatureLabel.Text = "Not connected";
            pth200Config.pressureLabel.Text = "Not connected";
            pth200Config.humidityLabel.Text = "Not connected";
            temperature.name = "PHT200 Temp";
            // Timer_Tick sets the units again on every reading, so they follow a changed setting.
            if (AppConfig.Main.Common.UnitSelection == "Metric")
            {
                temperature.unit = "C";
                

            }
            else
            {
                temperature.unit = "F";
            }
           

            pressure.name = "PTH200 Pressure";
            pressure.unit = AppConfig.Main.Common.BaroPressureUnit;
            humidity.name = "PTH200 Humidity";
            humidity.unit = "%";

            data.Add(temperature);
            data.Add(pressure);
            data.Add(humidity);

            menuEntry.Name = "menuEntry";
            menuEntry.Text = "PTH200 Environmental Sensors";
            menuEntry.Click += menuItem_Click;

            pth200Config.installFolderLabel.Text = global::PTH200.Properties.Settings.Default.pth200InstallFolder;
            usbtenki.StartInfo.FileName = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\usbtenkiget.exe";
            usbtenki.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The arguments ask for three values, with pressure in hPa, which is numerically the
            // same as mbar, so Timer_Tick can pass it on as pInMillibar.
            usbtenki.StartInfo.Arguments = @"-i 0,1,2 -P hPa";
            // Redirecting the standard streams requires UseShellExecute to be false.
            usbtenki.StartInfo.UseShellExecute = false;
            usbtenki.StartInfo.RedirectStandardOutput = true;
            usbtenki.StartInfo.RedirectStandardInput = true;
            usbtenki.StartInfo.RedirectStandardError = true;
             usbtenki.OutputDataReceived += (sender, args) => Console.WriteLine(args.Data);
            usbtenki.StartInfo.CreateNoWindow = true;

            // A Windows Forms timer raises Tick on the UI thread, so Timer_Tick can set the dialog
            // labels directly; 1000 ms gives one reading attempt per second.
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
            

            usbtenki.StartInfo.FileName = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\usbtenkiget.exe";
            // If the file is missing, the tool is not started here; the timer still runs, so the
            // folder search in Timer_Tick finds and starts it.
            if (File.Exists(usbtenki.StartInfo.FileName))
            {
                usbtenki.Start();
                // Only standard error is read asynchronously, which leaves standard output for the
                // synchronous ReadLine in Timer_Tick.
                usbtenki.BeginErrorReadLine();
            }
            timer.Start();
        }
        /// <summary>
        /// Returns the 32-bit program folder. That applies to a 64-bit process (pointer size 8) and
        /// to a 32-bit process on a 64-bit system, where PROCESSOR_ARCHITEW6432 is set. Otherwise
        /// plain ProgramFiles is the only program folder.
        /// </summary>
        private String ProgramFilesx86()
        {
            if (8 == IntPtr.Size
                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Example: the last dyno sample reported 2500 rpm, so this tick does nothing and the
            // connections keep their last values until a sample reports 0.
            if (engineRPM == 0)
            {
                try
                {

                    // Reading before the process has been started throws
                    // InvalidOperationException, which the catch below turns into the "Not
                    // connected" state.
                    var processOutput = usbtenki.StandardOutput.ReadLine();


                    // A null line means standard output has ended, so there is no reading to show.
                    if (processOutput == null)
                    {
                        AppConfig.Main.Common.EnvDataPluginAttached = false;
                        pth200Config.temperatureLabel.Text = "Not connected";
                        pth200Config.pressureLabel.Text = "Not connected";
                        pth200Config.humidityLabel.Text = "Not connected";
                        temperature.y = 0;
                        pressure.y = 0;
                        humidity.y = 0;
                    }
                    else
                    {

                        // The decimal separator is fixed to "." so parsing does not depend on the
                        // machine culture; the comma cannot serve as decimal mark because it
                        // separates the fields.
                        NumberFormatInfo nfi = new NumberFormatInfo();
                        nfi.NumberDecimalSeparator = ".";
                        // Example: "1013.2,21.5,45.0" gives pressure 1013.2 mbar, temperature 21.5
                        // C and humidity 45.0 %. Any field that is not a number throws and ends in
                        // the catch below.
                        float[] array = processOutput.Split(',').Select(field => Single.Parse(field, nfi)).ToArray();



                        // A line with more or fewer than three fields is treated like a missing
                        // sensor: labels reset, values zeroed and the path check below skipped by
                        // the return.
                        if (array.Length != 3)
                        {
                            AppConfig.Main.Common.EnvDataPluginAttached = false;
                            pth200Config.temperatureLabel.Text = "Not connected";
                            pth200Config.pressureLabel.Text = "Not connected";
                            pth200Config.humidityLabel.Text = "Not connected";
                            temperature.y = 0;
                            pressure.y = 0;
                            humidity.y = 0;
                            return;
                        }
                        if (AppConfig.Main.Common.UnitSelection == "Metric")
                        {

                            pth200Config.temperatureLabel.Text = array[1].ToString("0.0") + " C";
                            temperature.unit = "C";

                            temperature.y = array[1];
                        }
                        else
                        {
                            // The sensor reports Celsius; for example 20.0 C gives 20.0 * 1.8 + 32
                            // = 68.0 F.
                            float tempInFahrenheit = array[1] * 1.8f + 32;
                            pth200Config.temperatureLabel.Text = tempInFahrenheit.ToString("0.0") + " F";
                            temperature.unit = "F";
                            temperature.y = tempInFahrenheit;

                        }

                        BaroPressure baroPressure = new BaroPressure();
                        //Pressure comes back in mbar. We need to be in units configured in appconfig
                        //We use a trick here where we set the pressure in mbar and do a conversion
                        //If the pluign is set up to use SAE units, it will return inHG in the value field

                        baroPressure.pInMillibar = array[0];

                        pth200Config.pressureLabel.Text = baroPressure.value.ToString("0.0") + " " + baroPressure.unitString();
                        this.pressure.y = (float)baroPressure.value;
                        // The unit is set again on every reading, so a changed pressure unit
                        // setting shows up on the next tick.
                        this.pressure.unit = AppConfig.Main.Common.BaroPressureUnit;



                        pth200Config.humidityLabel.Text = array[2].ToString("0.0") + " %";

                        humidity.y = array[2];

                        if (AppConfig.Main.Common.UsePluginEnvData)
                        {

                            // These statics get the raw values, mbar and Celsius, whatever unit is
                            // selected for display.
                            GlobalStatics.PluginAmbientPressure = array[0];
                            GlobalStatics.PluginAmbientTemperature = array[1];
                            GlobalStatics.PluginRelativeHumidity = array[2];
                        }
                        AppConfig.Main.Common.EnvDataPluginAttached = true;
                    }
                }
                catch
                {
                    AppConfig.Main.Common.EnvDataPluginAttached = false;
                    pth200Config.temperatureLabel.Text = "Not connected";
                    pth200Config.pressureLabel.Text = "Not connected";
                    pth200Config.humidityLabel.Text = "Not connected";

                }
                //Now, do we have a path That is valid for our .exe?
                try
                {
                    // The search runs when no executable has been found yet, or when the stored
                    // install folder no longer contains the one found earlier.
                    if (!File.Exists(exeFile) || !exeFile.Contains(global::PTH200.Properties.Settings.Default.pth200InstallFolder))
                    {

                        //Here we have to check our known folders.


                        if (File.Exists(global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\dracal-usb-get.exe"))
                        {

                            // In each folder the newer executable name is tried before the older
                            // usbtenkiget.exe.
                            exeFile = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\dracal-usb-get.exe";
                        }
                        else if (File.Exists(global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\usbtenkiget.exe"))
                        {
                            exeFile = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\usbtenkiget.exe";
                        }

                        else if (File.Exists(ProgramFilesx86() + "\\DracalView\\dracal-usb-get.exe"))
                        {
                            // When the executable is found under the program folder, the install
                            // folder setting is changed to match, so the Contains check above
                            // passes on later ticks.
                            global::PTH200.Properties.Settings.Default.pth200InstallFolder = ProgramFilesx86() + "\\DracalView";
                            exeFile = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\dracal-usb-get.exe";

                        }
                        else if (File.Exists(ProgramFilesx86() + "\\Dracal\\Cmd\\dracal-usb-get.exe"))
                        {
                            global::PTH200.Properties.Settings.Default.pth200InstallFolder = ProgramFilesx86() + "\\Dracal\\Cmd";
                            exeFile = global::PTH200.Properties.Settings.Default.pth200InstallFolder + "\\dracal-usb-get.exe";

                        }

                        this.pth200Config.installFolderLabel.Text = global::PTH200.Properties.Settings.Default.pth200InstallFolder;
                    }
                    if (!File.Exists(exeFile))
                    {
                        // Example: no folder holds the executable, so the setting becomes "Folder
                        // not set", and on later ticks only the two program folder checks can
                        // succeed.
                        global::PTH200.Properties.Settings.Default.pth200InstallFolder = "Folder not set";
                    }
                    else
                    {

                        // The process is restarted on every polling tick on which an executable
                        // was found, so a reader that prints one line and exits gives a new line
                        // each second.
                        usbtenki.StartInfo.FileName = exeFile;
                        usbtenki.Start();

                    }


                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns the plugin's official name
        /// </summary>
        public string name
        {
            get { return "Dracal PTH200 Environmental sensor support"; }
        }
        /// <summary>
        /// Returns a description of what the plugin can do
        /// </summary>
        public string pluginDescription
        {
            get { return "This plugin provides support for the Dracal PTH200 environmental sensor. It can be used in place of the built-in environmental sensors for IxvaTor Standard v4 when an external sensor is needed (for example when the IxvaTor box is mounted in a cabinet). It is not needed for IxvaTor Standard v5 or Ultimate"; }
        }
        /// <summary>
        /// Returns the version of the plugin in a string.
        /// </summary>
        public string version
        {
            get { return "1.7"; }
        }
        /// <summary>
        /// Returns the plugin's data connections
        /// </summary>
        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get { return data; }
        }

        /// <summary>
        /// This is used to register with the DynoDataConnection so that the plugin can get live updates on the dyno
        /// run. The dyno data arrives through the DynoDataConnection.OnDynoDataReceived event, which is handled
        /// in the plugin's DynoDataReceivedEventHandler function below.
        /// </summary>
        public void initDynoDataConnection()
        {

            // Each call adds one more subscription to the static event, so calling this twice runs
            // the handler twice per sample.
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;
        }

        /// <summary>
        /// This is the handler which is called when the DynoDataConnection.OnDynoDataReceived event is raised.
        /// </summary>
        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {


            //We can do whatever we want with the data here. It's just ordinary C# code. 
            engineRPM = e.processedDynoSample.engineRPM;

        }
        /// <summary>
        /// Returns the same item every time; clicking it opens the configuration dialog through
        /// menuItem_Click.
        /// </summary>
        public ToolStripMenuItem pluginMenuEntry
        {
            get { return menuEntry; }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the dialog blocks input to its owner until it is closed.
            pth200Config.ShowDialog();
        }
    }
} 
