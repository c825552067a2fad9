/*
 * Publishes internal dyno values as named data channels, exported through MEF as an
 * IDataIOProvider. initDynoDataConnection subscribes DynoDataReceivedEventHandler to
 * DynoDataConnection.OnDynoDataReceived, but only on its first call. Every call rebuilds the
 * channel set: the aux, EGT, rpm/frequency, output and CAN channels from the configuration, then
 * the fixed process channels. Each channel is added to data only if no entry already has its name,
 * and each kept name is recorded in validChannelNames. Entries of data whose name was not recorded
 * are then pruned, and OnConfigurationChange is raised. On each sample the handler writes new y
 * values into those same channel objects, taken from the sample, from static dyno and road-load
 * state, and from the ambient properties, which choose between sensor, plugin and configured
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms;
using DataConnection;
using PluginContracts;
using IxvaTor.Shared;
using IxvaTor.Shared.Config;

namespace BrakeRpmAndLoadCell
{
    /// <summary>
    /// MEF discovers this class through the export attribute and hands it to the host as an
    /// IDataIOProvider.
    /// </summary>
    [Export(typeof(PluginContracts.IDataIOProvider))]
    public class BrakeRpmAndLoadCell :
        PluginContracts.IDataIOProvider
    {
        /// <summary>
        /// Seconds of logging time, published on the "Time" channel. It is the sum of sample
        /// timestamps taken while logging is active and not paused, and it resets to zero when the
        /// dyno's elapsed time goes backwards.
        /// </summary>
        float runningTime;
        /// <summary>
        /// Holds the elapsed time seen on the previous sample. The handler compares against it to
        /// detect a restart, which shows up as the elapsed time decreasing.
        /// </summary>
        private float previousElapsedTime;
        /// <summary>
        /// Guards the event subscription so that repeated rebuilds attach the handler only once. A
        /// second subscription would make every sample update the channels twice.
        /// </summary>
        bool moduleIsInitialized;
        /// <summary>
        /// Backing value for currentH, which is overwritten on every read of that property.
        /// </summary>
        static double H;

        /// <summary>
        /// Returns null because the plugin registers no hotkeys, so hotkeyPressed has nothing to
        /// act on.
        /// </summary>
        public List<Keys> hotkeys
        {
            get
            {
                return null;
            }
        }

        public void hotkeyPressed(Keys hotkey)
        {
        }


        /// <summary>
        /// Identifies the module
        /// </summary>
        public string name
        {
            get
            {
                // The same string is stamped as pluginName on every channel at the end of each
                // rebuild.
                return "Internal data logging";
            }
        }

        /// <summary>
        /// Identifies the function of this module.
        /// </summary>
        public string pluginDescription
        {
            get
            {
                return "This plugin provides logging various internal parameters like acceleration, load cell data, drag, brake control and gear ratio.";
            }
        }

        /// <summary>
        /// version string
        /// </summary>
        public string version
        {
            get { return "1.5"; }
        }

        //aux channel set
        Dictionary<int, OnePlugInDataConnection> aux = new Dictionary<int, OnePlugInDataConnection>();

        /// <summary>
        /// Keyed by the physical channel name from SensorAndBrakeConfig.rpmSetup, for example
        /// "RPM1". The handler uses the same key to read the sample's rpmFreqChannels.
        /// </summary>
        Dictionary<string, OnePlugInDataConnection> rpmFreqChannels = new Dictionary<string, OnePlugInDataConnection>();

        //CAN output channels
        Dictionary<int, OnePlugInDataConnection> outputChannels = new Dictionary<int, OnePlugInDataConnection>();

        //egt channel set
        List<OnePlugInDataConnection> EGT = new List<OnePlugInDataConnection>();

        //can channel set
        List<CanPluginChannel> canChannels = new List<CanPluginChannel>();


        //process variable declarations

        OnePlugInDataConnection enginePower = new OnePlugInDataConnection();
        /// <summary>
        /// Each process channel is one long-lived object. A rebuild sets its metadata and puts it
        /// in data, and the handler overwrites its y on every sample, so consumers holding a
        /// reference see the live value.
        /// </summary>
        OnePlugInDataConnection engineTorque = new OnePlugInDataConnection();
        OnePlugInDataConnection wheelPower = new OnePlugInDataConnection();
        OnePlugInDataConnection wheelTorque = new OnePlugInDataConnection();
        OnePlugInDataConnection engineRPM = new OnePlugInDataConnection();
        OnePlugInDataConnection rollerRPM = new OnePlugInDataConnection();
        OnePlugInDataConnection dynoTorque = new OnePlugInDataConnection();
        /// <summary>
        /// Either derived from an engine-RPM plugin divided by roller RPM, or copied from
        /// GlobalStatics.gearRatio; see the end of the handler.
        /// </summary>
        OnePlugInDataConnection gearRatio = new OnePlugInDataConnection();
        OnePlugInDataConnection rawPID = new OnePlugInDataConnection();
        OnePlugInDataConnection RPMError = new OnePlugInDataConnection();
        /// <summary>
        /// Only one of targetRPM and targetSpeed carries a value at a time; the handler zeroes the
        /// other according to ControlOnEngineRPM.
        /// </summary>
        OnePlugInDataConnection targetRPM = new OnePlugInDataConnection();
        OnePlugInDataConnection targetSpeed = new OnePlugInDataConnection();
        OnePlugInDataConnection targetTorque = new OnePlugInDataConnection();
        OnePlugInDataConnection loadCell1TargetTorque = new OnePlugInDataConnection();
        /// <summary>
        /// The four road-load channels that follow are registered through AddSimulatedChannel,
        /// which refreshes their unit on every rebuild.
        /// </summary>
        OnePlugInDataConnection simulatedSpeed = new OnePlugInDataConnection();
        OnePlugInDataConnection simulatedDistance = new OnePlugInDataConnection();
        OnePlugInDataConnection aerodynamicDrag = new OnePlugInDataConnection();
        OnePlugInDataConnection dragTimer = new OnePlugInDataConnection();
        OnePlugInDataConnection KpTimesError = new OnePlugInDataConnection();
        OnePlugInDataConnection KiTimesIntegratedError = new OnePlugInDataConnection();
        OnePlugInDataConnection KdTimesDErrorDt = new OnePlugInDataConnection();
        OnePlugInDataConnection loadCell1Torque = new OnePlugInDataConnection();
        OnePlugInDataConnection loadCell2Torque = new OnePlugInDataConnection();
        OnePlugInDataConnection loadCell3Torque = new OnePlugInDataConnection();
        OnePlugInDataConnection loadCell4Torque = new OnePlugInDataConnection();
        OnePlugInDataConnection angularAcceleration1 = new OnePlugInDataConnection();
        OnePlugInDataConnection angularAcceleration2 = new OnePlugInDataConnection();
        OnePlugInDataConnection angularAcceleration3 = new OnePlugInDataConnection();
        OnePlugInDataConnection angularAcceleration4 = new OnePlugInDataConnection();
        OnePlugInDataConnection dynoDragPower = new OnePlugInDataConnection();
        OnePlugInDataConnection dynoDragTq = new OnePlugInDataConnection();
        OnePlugInDataConnection measuredTq = new OnePlugInDataConnection();
        OnePlugInDataConnection measuredPower = new OnePlugInDataConnection();
        OnePlugInDataConnection ambientPressure = new OnePlugInDataConnection();
        OnePlugInDataConnection ambientTemperature = new OnePlugInDataConnection();
        OnePlugInDataConnection ambientHumidity = new OnePlugInDataConnection();
        /// <summary>
        /// Mirrors DynoDataConnection.elapsedTime directly, whereas time below holds the plugin's
        /// own accumulated logging time.
        /// </summary>
        OnePlugInDataConnection elapsedTime = new OnePlugInDataConnection();
        OnePlugInDataConnection time = new OnePlugInDataConnection();

        //temp variables;
        Torque torque = new Torque();
        /// <summary>
        /// These unit objects are only asked for unitString(), so channel units follow the current
        /// unit selection when a rebuild reads them.
        /// </summary>
        Power power = new Power();
        /// <summary>
        /// Used only for the unit string of the "Ambient Temperature" channel.
        /// </summary>
        Temperature ambientTemperatureValue = new Temperature();
        BaroPressure ambientHumidityValue = new BaroPressure();


        // our own data set
        List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();

        /// <summary>
        /// Cleared at the start of each rebuild and refilled by every registration step. The final
        /// loop of initDynoDataConnection drops any data entry whose name is not listed here.
        /// </summary>
        List<String> validChannelNames = new List<String>();





        /// <summary>
        /// Chooses the temperature source in priority order: the sensor reading plus the configured
        /// offset, then the plugin-supplied value, then the fixed configured temperature. It fills
        /// and returns the shared static T, so every read mutates the same instance.
        /// </summary>
        private static Temperature currentT
        {
            get
            {
                // Read current temperature
                if (AppConfig.Main.Common.UseHumidityPressureSensorData)
                {
                    // Add offset
                    T.tInC = DynoDataConnection.dynoConnection1.ambientTemperature
                                 + AppConfig.Main.Common.AmbientTempOffset;
                }
                else if (AppConfig.Main.Common.UsePluginEnvData)
                {
                    T.tInC = IxvaTor.Shared.GlobalStatics.PluginAmbientTemperature;

                }
                else
                    T.tInC = AppConfig.Main.Common.AmbientTemperature;

                return T;
            }
        }
        /// <summary>
        /// Uses the same priority as currentT (sensor plus offset, then plugin value, then
        /// configured value), written in millibar into the shared static P, which is returned.
        /// </summary>
        private static BaroPressure currentP
        {
            get
            {
                // Read current pressure
                if (AppConfig.Main.Common.UseHumidityPressureSensorData)
                {
                    // Sensor pressure is corrected by the configured offset before use.
                    P.pInMillibar = DynoDataConnection.dynoConnection1.ambientPressure
                                    + AppConfig.Main.Common.AmbientPressureOffset;
                }
                else if (AppConfig.Main.Common.UsePluginEnvData)
                {
                    P.pInMillibar = IxvaTor.Shared.GlobalStatics.PluginAmbientPressure;

                }
                else
                    P.pInMillibar = AppConfig.Main.Common.AmbientPressure;

                return P;
            }
        }

        /// <summary>
        /// Humidity uses the same three-way source choice as temperature and pressure, but is a
        /// plain double. It is stored in the static H before being returned.
        /// </summary>
        private static double currentH
        {

            get
            {
                // Read current humidity
                if (AppConfig.Main.Common.UseHumidityPressureSensorData)
                {
                    H = DynoDataConnection.dynoConnection1.ambientHumidity + AppConfig.Main.Common.AmbientHumidityOffset;
                }
                else if (AppConfig.Main.Common.UsePluginEnvData)
                {
                    H = GlobalStatics.PluginRelativeHumidity;

                }
                else
                    H = AppConfig.Main.Common.RelativeHumidity;

                return H;
            }
        }


        /// <summary>
        /// Both instances are static and shared by every plugin instance. Each read of currentT or
        /// currentP overwrites them, so a caller should take .value right away.
        /// </summary>
        static Temperature T = new Temperature();
        static BaroPressure P = new BaroPressure();

        /// <summary>
        /// constructor
        /// </summary>
        public BrakeRpmAndLoadCell()
            : base()
        {
            //we are yet to register our custom data items with the DynoDataConnection.
            moduleIsInitialized = false;
        }

        /// <summary>
        /// This is the main menu entry, added to the Plugin menu of the application. 
        /// </summary>
        public ToolStripMenuItem pluginMenuEntry
        {
            // Returns null because the plugin adds no entry to the Plugin menu.
            get { return null; }
        }

        /// <summary>
        /// This is the container for all our plugin data items
        /// </summary>
        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get
            {
                // Returns the list itself rather than a copy, so holders of it see the additions
                // and removals made by later rebuilds.
                return this.data;
            }
        }

        /// <summary>
        /// Event to signal a config change
        /// </summary>
        public event ConfigChangeEventHandler OnConfigurationChange;

        /// <summary>
        /// called when dyno hardware registers new sample
        /// </summary>
        /// <param name="e"></param>
        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            // sync up our received value(s)    

            foreach (KeyValuePair<int, OnePlugInDataConnection> pair in aux)
            {
                // Keys come from channelIndex in AddAux. An index of -1 is not read from the
                // sample's aux array.
                if (pair.Key != -1)
                {
                    // Looks up the sample's aux array with the configured channel index.
                    pair.Value.y = (float)e.processedDynoSample.aux[pair.Key];
                }
            }



            // Dropping the "VRRPM" key only stops this loop from updating that channel. The entry
            // in data is left alone until a rebuild prunes it.
            if (rpmFreqChannels.ContainsKey("VRRPM"))
            {
                //Remove legacy pluggin.
                rpmFreqChannels.Remove("VRRPM");
            }

            foreach (KeyValuePair<string, OnePlugInDataConnection> pair in rpmFreqChannels)
            {
                // Any exception while reading or converting a value is swallowed, so that channel
                // keeps its previous y and the remaining channels still update.
                try
                {
                    pair.Value.y = (float)e.processedDynoSample.rpmFreqChannels[pair.Key];
                }
                catch { }
            }




            // If NumberOfEGTs was raised after the last rebuild, the extra EGT channels are
            // created here. AddEGT appends them to EGT, to validChannelNames and to data. The list
            // is never shrunk here when the count drops.
            if (AppConfig.Main.Common.NumberOfEGTs > EGT.Count)
            {
                for (int i = EGT.Count; i < AppConfig.Main.Common.NumberOfEGTs; i++)
                {
                    AddEGT(i);
                }
            }

            // Iterates over the configured count, not over EGT.Count, which is safe because the
            // block above has grown EGT to at least that count.
            for (int i = 0; i < AppConfig.Main.Common.NumberOfEGTs; i++)
            {
                // When the sample carries fewer EGT values than configured, the missing channels
                // keep their previous value.
                if (e.processedDynoSample.EGT.Count() > i)
                {
                    EGT[i].y = (float)e.processedDynoSample.EGT[i];
                }
            }


            foreach (KeyValuePair<int, OnePlugInDataConnection> pair in outputChannels)
            {
                try
                {
                    // Output channel indices are used as one-based: a key of 3 reads
                    // outputChannelSetup[2]. An out-of-range key throws, and the empty catch
                    // leaves y unchanged.
                    pair.Value.y = (float)DynoDataConnection.outputChannelSetup[pair.Key - 1].outputVal;
                }
                catch { }
            }



            // These values come from DynoDataConnection.polledDataSet, the last polled set, not
            // from the sample in e, unlike the load cell and drag values further down.
            enginePower.y = (float)DynoDataConnection.polledDataSet.engineHP.value;
            engineTorque.y = (float)DynoDataConnection.polledDataSet.engineTorque.value;
            wheelPower.y = (float)DynoDataConnection.polledDataSet.wheelHP.value;
            wheelTorque.y = (float)DynoDataConnection.polledDataSet.wheelTorque.value;
            engineRPM.y = (float)DynoDataConnection.polledDataSet.engineRPM;
            rollerRPM.y = (float)DynoDataConnection.polledDataSet.rollerRPM;
            dynoTorque.y = (float)DynoDataConnection.polledDataSet.rollerTq.value;
            rawPID.y = (float)DynoDataConnection.rawPID;
            RPMError.y = (float)DynoDataConnection.RPMError;

            // TargetRPM is published as an engine RPM when control is on engine RPM. Otherwise it
            // is treated as a roller RPM and converted to road speed by RollerRpmToSpeed. The
            // unused target channel is set to 0.
            if (AppConfig.Main.Common.ControlOnEngineRPM)
            {
                targetRPM.y = (float)DynoDataConnection.TargetRPM;
                targetSpeed.y = 0;
            }
            else
            {
                targetRPM.y = 0;
                targetSpeed.y = (float)DynoUtils.RollerRpmToSpeed((double)DynoDataConnection.TargetRPM);
            }
            targetTorque.y = (float)DynoDataConnection.TargetTorque;
            loadCell1TargetTorque.y = (float)DynoDataConnection.LoadCell1TargetTorque;
            // Road-load simulation state is static and is read once per sample.
            simulatedSpeed.y = (float)RoadLoadSimulation.SimulatedSpeed;
            simulatedDistance.y = (float)RoadLoadSimulation.SimulatedDistance;
            aerodynamicDrag.y = (float)RoadLoadSimulation.AerodynamicDrag;
            dragTimer.y = (float)RoadLoadSimulation.DragTimer;

            KpTimesError.y = (float)DynoDataConnection.KpTimesError;
            KiTimesIntegratedError.y = (float)DynoDataConnection.KiTimesIntegratedError;
            KdTimesDErrorDt.y = (float)DynoDataConnection.KdTimesDErrorDt;

            loadCell1Torque.y = (float)e.processedDynoSample.loadCell1Torque.value;
            loadCell2Torque.y = (float)e.processedDynoSample.loadCell2Torque.value;
            loadCell3Torque.y = (float)e.processedDynoSample.loadCell3Torque.value;
            loadCell4Torque.y = (float)e.processedDynoSample.loadCell4Torque.value;

            angularAcceleration1.y = (float)e.processedDynoSample.angularAcceleration1;
            angularAcceleration2.y = (float)e.processedDynoSample.angularAcceleration2;
            angularAcceleration3.y = (float)e.processedDynoSample.angularAcceleration3;
            angularAcceleration4.y = (float)e.processedDynoSample.angularAcceleration4;

            dynoDragPower.y = (float)e.processedDynoSample.dynoDragPower.value;
            dynoDragTq.y = (float)e.processedDynoSample.dynoDragTq.value;

            measuredPower.y = (float)e.processedDynoSample.measuredPower.value;
            measuredTq.y = (float)e.processedDynoSample.measuredTq.value;
            // The ambient properties are re-evaluated on every sample, so a change of source or
            // offset in the configuration takes effect without a rebuild.
            ambientHumidity.y = (float)currentH;
            ambientTemperature.y = (float)currentT.value;
            ambientPressure.y = (float)currentP.value;

            elapsedTime.y = (float)DynoDataConnection.elapsedTime;
            // A drop in elapsed time marks a new run. For example, going from 12.4 s on the
            // previous sample to 0.1 s resets the running time to 0 before this sample's timestamp
            // is added.
            if (DynoDataConnection.elapsedTime < previousElapsedTime)
            {
                this.runningTime = 0f;
            }
            // Must be stored after the comparison above, or the restart check would compare the
            // value with itself.
            previousElapsedTime = DynoDataConnection.elapsedTime;

            // Timestamps are accumulated only while logging and not paused. For example, three
            // logged samples with a timestamp of 0.02 each raise Time from 0 to 0.06, while paused
            // samples leave it unchanged.
            if (DynoDataConnection.isLogging && DynoDataConnection.pauseLogging == false)
            {
                this.runningTime = (this.runningTime + (float)e.processedDynoSample.timeStamp);
            }
            // Time is published on every sample, so while logging is off or paused the channel
            // holds its last accumulated value.
            this.time.y = this.runningTime;

            foreach (CanPluginChannel pluginChannel in canChannels)
            {
                // pluginChannel.index points into canInputChannels. If that list has shrunk since
                // the last rebuild, the channel is skipped and keeps its old value.
                if (SensorAndBrakeConfig.canInputChannels.Count > pluginChannel.index)
                {
                    pluginChannel.c.y = SensorAndBrakeConfig.canInputChannels[pluginChannel.index].val;
                }
            }

            // The gear ratio is computed only when the configured engine-RPM plugin is loaded,
            // roller RPM is positive (which excludes a division by zero) and AutoSetGearRatio is
            // on.
            if (PluginCollection.Instances.ContainsKey(IxvaTor.Shared.Config.AppConfig.Main.Common.PluginEngineRPMSource) &&
               (e.processedDynoSample.rollerRPM > 0) &&
               IxvaTor.Shared.Config.AppConfig.Main.Common.AutoSetGearRatio)
            {
                try
                {
                    // The ratio is engine RPM from the source plugin divided by roller RPM: 3000 /
                    // 600 gives 5. The result is also stored globally so the fallback branches
                    // reuse the last computed value.
                    gearRatio.y = (float)(PluginCollection.Instances[IxvaTor.Shared.Config.AppConfig.Main.Common.PluginEngineRPMSource].y / e.processedDynoSample.rollerRPM);
                    IxvaTor.Shared.GlobalStatics.gearRatio = gearRatio.y;
                }
                catch
                {
                    // If the source plugin's value cannot be read or converted, the last global
                    // ratio is published instead.
                    gearRatio.y = IxvaTor.Shared.GlobalStatics.gearRatio;
                }
            }
            else
            {
                // With auto mode off, or with no usable source or roller speed, the global ratio
                // is published unchanged, whether it was set elsewhere or by an earlier auto
                // computation.
                gearRatio.y = IxvaTor.Shared.GlobalStatics.gearRatio;
            }

        }

        /// <summary>
        /// initializes the connection to the dyno hardware. Reset our internal data structures.
        /// </summary>
        public void initDynoDataConnection()
        {
            // Clearing first means only the names re-added during this call survive the pruning
            // loop at the end.
            validChannelNames.Clear();

            // The handler is attached on the first call only. Later calls just rebuild the
            // channels that the handler already writes to.
            if (!moduleIsInitialized)
            {
                DynoDataConnection.OnDynoDataReceived += new DynoDataReceivedEventHandler(DynoDataReceivedEventHandler);
                moduleIsInitialized = true;
            }


            // AddAux acts only on channels of type Aux or None; setups of any other type are
            // neither added nor recorded.
            for (int i = 0; i < SensorAndBrakeConfig.auxSetup.Count; i++)
            {
                AddAux(SensorAndBrakeConfig.auxSetup[i]);
            }

            for (int i = 0; i < AppConfig.Main.Common.NumberOfEGTs; i++)
            {
                AddEGT(i);
            }

            // AddRpmFreq skips channels of type None, so their names go unrecorded and their
            // entries are pruned from data below.
            foreach (KeyValuePair<string, SensorAndBrakeConfig.OneChannelSetup> pair in SensorAndBrakeConfig.rpmSetup)
            {
                AddRpmFreq(pair.Key, pair.Value);
            }

            foreach (OutputChannelControl ch in DynoDataConnection.outputChannelSetup)
            {
                AddOutputChannel(ch);
            }

            // add our basic process data


            // a temporary power and torque
            if (!data.Exists(x => x.name == "Engine Power"))
            {
                // Every fixed channel follows the same pattern: its metadata is written only when
                // no entry of that name is in data yet, and its name is recorded on every call so
                // the pruning keeps it. Assignments placed after the if block, such as some unit
                // lines further down, are refreshed on every rebuild.
                enginePower.name = "Engine Power";
                // This unit is set only when the channel is first created. The load cell and
                // measured torque channels, by contrast, reassign their unit on every rebuild.
                enginePower.unit = power.unitString();
                // Power, torque, acceleration and time channels use Constants.inertiaDelay as
                // their sample delay, while the RPM channels use 0.
                enginePower.sampleDelay = Constants.inertiaDelay;
                enginePower.graphPane = 1;
                enginePower.isY2Axis = false;
                enginePower.showGaugeInRunWindow = false;
                enginePower.applyNoiseFiltering = true;
                enginePower.updatedDuringRawDataImport = true;
                data.Add(enginePower);
            }
            validChannelNames.Add(enginePower.name);

            if (!data.Exists(x => x.name == "Engine Torque"))
            {
                engineTorque.name = "Engine Torque";
                engineTorque.unit = torque.unitString();
                engineTorque.sampleDelay = Constants.inertiaDelay;
                engineTorque.graphPane = 1;
                engineTorque.unitType = UnitType.Torque;
                engineTorque.isY2Axis = false;
                engineTorque.showGaugeInRunWindow = false;
                engineTorque.applyNoiseFiltering = true;
                engineTorque.updatedDuringRawDataImport = true;
                data.Add(engineTorque);
            }
            validChannelNames.Add(engineTorque.name);

            if (!data.Exists(x => x.name == "Wheel Power"))
            {
                wheelPower.name = "Wheel Power";
                wheelPower.unit = power.unitString();
                wheelPower.sampleDelay = Constants.inertiaDelay;
                wheelPower.graphPane = 1;
                wheelPower.isY2Axis = false;
                wheelPower.showGaugeInRunWindow = false;
                wheelPower.applyNoiseFiltering = true;
                wheelPower.updatedDuringRawDataImport = true;
                data.Add(wheelPower);
            }
            validChannelNames.Add(wheelPower.name);

            if (!data.Exists(x => x.name == "Wheel Torque"))
            {
                wheelTorque.name = "Wheel Torque";
                wheelTorque.unit = torque.unitString();
                wheelTorque.sampleDelay = Constants.inertiaDelay;
                wheelTorque.unitType = UnitType.Torque;
                wheelTorque.graphPane = 1;
                wheelTorque.isY2Axis = false;
                wheelTorque.showGaugeInRunWindow = false;
                wheelTorque.applyNoiseFiltering = true;
                wheelTorque.updatedDuringRawDataImport = true;
                data.Add(wheelTorque);
            }
            validChannelNames.Add(wheelTorque.name);

            // engine rpm
            if (!data.Exists(x => x.name == "Engine RPM"))
            {
                engineRPM.name = "Engine RPM";
                // The unit is left empty; RPM is shown without a unit string.
                engineRPM.unit = "";// rotations per min
                engineRPM.sampleDelay = 0;
                engineRPM.graphPane = 1;
                engineRPM.isY2Axis = false;
                engineRPM.showGaugeInRunWindow = false;
                engineRPM.applyNoiseFiltering = true;
                engineRPM.updatedDuringRawDataImport = true;
                data.Add(engineRPM);
            }
            validChannelNames.Add(engineRPM.name);

            // roller rpm
            if (!data.Exists(x => x.name == "Dyno RPM"))
            {
                // The existence check uses the display name "Dyno RPM", not the field name.
                rollerRPM.name = "Dyno RPM";
                rollerRPM.unit = "";// rotations per min
                rollerRPM.sampleDelay = 0;
                rollerRPM.graphPane = 1;
                rollerRPM.isY2Axis = false;
                rollerRPM.showGaugeInRunWindow = true;
                rollerRPM.applyNoiseFiltering = true;
                rollerRPM.updatedDuringRawDataImport = true;
                data.Add(rollerRPM);
            }
            validChannelNames.Add(rollerRPM.name);

            if (!data.Exists(x => x.name == "Gear Ratio"))
            {
                gearRatio.name = "Gear Ratio";
                gearRatio.unit = "";// gear ratio
                gearRatio.graphPane = 3;
                gearRatio.isY2Axis = true;
                gearRatio.showGaugeInRunWindow = true;
                gearRatio.applyNoiseFiltering = true;
                gearRatio.updatedDuringRawDataImport = true;
                data.Add(gearRatio);
            }
            validChannelNames.Add(gearRatio.name);

            // The control channels exist only when at least one brake is present. With no brakes
            // their names are not recorded, so the pruning loop removes any that an earlier
            // rebuild added.
            if (DynoDataConnection.NumberOfBrakes() >= 1)
            {
                if (!data.Exists(x => x.name == "Raw PID"))
                {
                    rawPID.name = "Raw PID";
                    rawPID.unit = "%";
                    rawPID.graphPane = 3;
                    rawPID.isY2Axis = true;
                    rawPID.applyNoiseFiltering = true;
                    rawPID.showGaugeInRunWindow = true;
                    // Control-loop channels are marked as not updated during raw data import,
                    // unlike the measured channels.
                    rawPID.updatedDuringRawDataImport = false;
                    data.Add(rawPID);
                }
                validChannelNames.Add(rawPID.name);

                if (!data.Exists(x => x.name == "RPM Error"))
                {
                    RPMError.name = "RPM Error";
                    RPMError.unit = "";
                    RPMError.graphPane = 3;
                    RPMError.isY2Axis = true;
                    RPMError.applyNoiseFiltering = true;
                    RPMError.showGaugeInRunWindow = true;
                    RPMError.updatedDuringRawDataImport = false;
                    data.Add(RPMError);
                }
                validChannelNames.Add(RPMError.name);

                if (!data.Exists(x => x.name == "Target RPM"))
                {
                    targetRPM.name = "Target RPM";
                    targetRPM.unit = "";
                    targetRPM.graphPane = 2;
                    targetRPM.isY2Axis = true;
                    targetRPM.applyNoiseFiltering = false;
                    targetRPM.showGaugeInRunWindow = true;
                    targetRPM.updatedDuringRawDataImport = false;
                    data.Add(targetRPM);
                }
                validChannelNames.Add(targetRPM.name);

                if (!data.Exists(x => x.name == "Target Speed"))
                {
                    targetSpeed.name = "Target Speed";
                    targetSpeed.graphPane = 2;
                    targetSpeed.isY2Axis = true;
                    targetSpeed.applyNoiseFiltering = false;
                    targetSpeed.showGaugeInRunWindow = true;
                    targetSpeed.updatedDuringRawDataImport = false;
                    data.Add(targetSpeed);
                }
                validChannelNames.Add(targetSpeed.name);
                // The unit follows the unit selection on every rebuild, as the value does, like
                // the simulated speed channel's, which AddSimulatedChannel updates.
                if (AppConfig.Main.Common.UnitSelection == "Metric")
                {
                    targetSpeed.unit = "kph";
                }
                else
                {
                    targetSpeed.unit = "mph";
                }

                if (!data.Exists(x => x.name == "Target Torque"))
                {
                    targetTorque.name = "Target Torque";
                    targetTorque.unit = torque.unitString();
                    targetTorque.graphPane = 1;
                    targetTorque.isY2Axis = false;
                    targetTorque.applyNoiseFiltering = false;
                    targetTorque.showGaugeInRunWindow = true;
                    targetTorque.updatedDuringRawDataImport = false;
                    data.Add(targetTorque);
                }
                validChannelNames.Add(targetTorque.name);

                if (!data.Exists(x => x.name == "LoadCell1 Target Torque"))
                {
                    loadCell1TargetTorque.name = "LoadCell1 Target Torque";
                    loadCell1TargetTorque.graphPane = 1;
                    loadCell1TargetTorque.isY2Axis = true;
                    loadCell1TargetTorque.applyNoiseFiltering = false;
                    loadCell1TargetTorque.showGaugeInRunWindow = true;
                    loadCell1TargetTorque.updatedDuringRawDataImport = false;
                    data.Add(loadCell1TargetTorque);
                }
                //Needs to be updated during any connection change.
                loadCell1TargetTorque.unit = torque.unitString();
                validChannelNames.Add(loadCell1TargetTorque.name);
                // The speed unit is chosen from the current unit selection. AddSimulatedChannel
                // reassigns it on every rebuild, so switching units relabels an existing channel.
                string speedString;
                if (AppConfig.Main.Common.UnitSelection == "Metric")
                {
                    speedString = "kph";
                }
                else
                {
                    speedString = "mph";
                }
                AddSimulatedChannel(simulatedSpeed, "Simulated Speed", speedString, 2);
                // Distance and drag units follow the unit selection as a pair: metres with kg, or
                // feet with lbs.
                if (AppConfig.Main.Common.UnitSelection == "Metric")
                {
                    string lengthString = "m";
                    AddSimulatedChannel(simulatedDistance, "Simulated Distance", lengthString, 3);
                    AddSimulatedChannel(aerodynamicDrag, "Aerodynamic Drag", "kg", 3);
                }
                else
                {
                    string lengthString = "ft";
                    AddSimulatedChannel(simulatedDistance, "Simulated Distance", lengthString, 3);
                    AddSimulatedChannel(aerodynamicDrag, "Aerodynamic Drag", "lbs", 3);
                }
                AddSimulatedChannel(dragTimer, "Drag timer", "s", 3);

                // The three PID term channels publish DynoDataConnection's Kp, Ki and Kd products
                // as the handler reads them.
                if (!data.Exists(x => x.name == "Kp factor"))
                {
                    KpTimesError.name = "Kp factor";
                    KpTimesError.unit = "";
                    KpTimesError.graphPane = 3;
                    KpTimesError.isY2Axis = false;
                    KpTimesError.applyNoiseFiltering = true;
                    KpTimesError.showGaugeInRunWindow = true;
                    KpTimesError.updatedDuringRawDataImport = false;
                    data.Add(KpTimesError);
                }
                validChannelNames.Add(KpTimesError.name);

                if (!data.Exists(x => x.name == "Ki factor"))
                {
                    KiTimesIntegratedError.name = "Ki factor";
                    KiTimesIntegratedError.unit = "";
                    KiTimesIntegratedError.graphPane = 3;
                    KiTimesIntegratedError.isY2Axis = false;
                    KiTimesIntegratedError.applyNoiseFiltering = true;
                    KiTimesIntegratedError.showGaugeInRunWindow = true;
                    data.Add(KiTimesIntegratedError);
                }
                validChannelNames.Add(KiTimesIntegratedError.name);

                if (!data.Exists(x => x.name == "Kd factor"))
                {
                    KdTimesDErrorDt.name = "Kd factor";
                    KdTimesDErrorDt.unit = "";
                    KdTimesDErrorDt.graphPane = 3;
                    KdTimesDErrorDt.isY2Axis = false;
                    KdTimesDErrorDt.applyNoiseFiltering = true;
                    KdTimesDErrorDt.showGaugeInRunWindow = true;
                    data.Add(KdTimesDErrorDt);
                }
                validChannelNames.Add(KdTimesDErrorDt.name);
            }

            // The four load cell channels are added whatever the brake count. Each one's unit is
            // reassigned after its creation block, so it follows the torque unit on every rebuild.
            if (!data.Exists(x => x.name == "LoadCell1 Torque"))
            {
                loadCell1Torque.name = "LoadCell1 Torque";
                loadCell1Torque.graphPane = 1;
                loadCell1Torque.isY2Axis = true;
                loadCell1Torque.applyNoiseFiltering = true;
                loadCell1Torque.unitType = UnitType.Force;
                loadCell1Torque.showGaugeInRunWindow = true;
                loadCell1Torque.updatedDuringRawDataImport = true;
                data.Add(loadCell1Torque);
            }
            validChannelNames.Add(loadCell1Torque.name);
            loadCell1Torque.unit = torque.unitString();

            if (!data.Exists(x => x.name == "LoadCell2 Torque"))
            {
                loadCell2Torque.name = "LoadCell2 Torque";
                loadCell2Torque.graphPane = 1;
                loadCell2Torque.isY2Axis = true;
                loadCell2Torque.applyNoiseFiltering = true;
                loadCell2Torque.showGaugeInRunWindow = true;
                loadCell2Torque.updatedDuringRawDataImport = true;
                data.Add(loadCell2Torque);
            }
            loadCell2Torque.unit = torque.unitString();
            validChannelNames.Add(loadCell2Torque.name);

            if (!data.Exists(x => x.name == "LoadCell3 Torque"))
            {
                loadCell3Torque.name = "LoadCell3 Torque";
                loadCell3Torque.graphPane = 3;
                loadCell3Torque.isY2Axis = true;
                loadCell3Torque.applyNoiseFiltering = true;
                loadCell3Torque.showGaugeInRunWindow = true;
                loadCell3Torque.updatedDuringRawDataImport = true;
                data.Add(loadCell3Torque);
            }
            loadCell3Torque.unit = torque.unitString();
            validChannelNames.Add(loadCell3Torque.name);

            if (!data.Exists(x => x.name == "LoadCell4 Torque"))
            {
                loadCell4Torque.name = "LoadCell4 Torque";
                loadCell4Torque.graphPane = 1;
                loadCell4Torque.isY2Axis = true;
                loadCell4Torque.applyNoiseFiltering = true;
                loadCell4Torque.showGaugeInRunWindow = true;
                loadCell4Torque.updatedDuringRawDataImport = true;
                data.Add(loadCell4Torque);
            }
            loadCell4Torque.unit = torque.unitString();
            validChannelNames.Add(loadCell4Torque.name);

            // An angular acceleration channel exists only for an RPM input that is configured and
            // not of type Dyno. This relies on rpmSetup holding the keys "RPM1" to "RPM4".
            if (SensorAndBrakeConfig.rpmSetup["RPM1"].channelType != SensorAndBrakeConfig.ChannelType.None &&
                SensorAndBrakeConfig.rpmSetup["RPM1"].channelType != SensorAndBrakeConfig.ChannelType.Dyno)
            {
                //add program internal process variables
                if (!data.Exists(x => x.name == "Angular Acceleration 1"))
                {
                    angularAcceleration1.name = "Angular Acceleration 1";
                    angularAcceleration1.unit = "rad/s^2";
                    angularAcceleration1.graphPane = 1;
                    angularAcceleration1.sampleDelay = Constants.inertiaDelay;
                    angularAcceleration1.isY2Axis = true;
                    angularAcceleration1.applyNoiseFiltering = true;
                    angularAcceleration1.showGaugeInRunWindow = true;
                    angularAcceleration1.updatedDuringRawDataImport = true;
                    data.Add(angularAcceleration1);
                }
                validChannelNames.Add(angularAcceleration1.name);
            }

            if (SensorAndBrakeConfig.rpmSetup["RPM2"].channelType != SensorAndBrakeConfig.ChannelType.None &&
                SensorAndBrakeConfig.rpmSetup["RPM2"].channelType != SensorAndBrakeConfig.ChannelType.Dyno)
            {
                if (!data.Exists(x => x.name == "Angular Acceleration 2"))
                {
                    angularAcceleration2.name = "Angular Acceleration 2";
                    angularAcceleration2.unit = "rad/s^2";
                    angularAcceleration2.sampleDelay = Constants.inertiaDelay;
                    angularAcceleration2.graphPane = 1;
                    angularAcceleration2.isY2Axis = true;
                    angularAcceleration2.applyNoiseFiltering = true;
                    angularAcceleration2.showGaugeInRunWindow = true;
                    angularAcceleration2.updatedDuringRawDataImport = true;
                    data.Add(angularAcceleration2);
                }
                validChannelNames.Add(angularAcceleration2.name);
            }

            if (SensorAndBrakeConfig.rpmSetup["RPM3"].channelType != SensorAndBrakeConfig.ChannelType.None &&
                SensorAndBrakeConfig.rpmSetup["RPM3"].channelType != SensorAndBrakeConfig.ChannelType.Dyno)
            {
                if (!data.Exists(x => x.name == "Angular Acceleration 3"))
                {
                    angularAcceleration3.name = "Angular Acceleration 3";
                    angularAcceleration3.unit = "rad/s^2";
                    angularAcceleration3.sampleDelay = Constants.inertiaDelay;
                    angularAcceleration3.graphPane = 1;
                    angularAcceleration3.isY2Axis = true;
                    angularAcceleration3.applyNoiseFiltering = true;
                    angularAcceleration3.showGaugeInRunWindow = true;
                    angularAcceleration3.updatedDuringRawDataImport = true;
                    data.Add(angularAcceleration3);
                }
                validChannelNames.Add(angularAcceleration3.name);
            }

            if (SensorAndBrakeConfig.rpmSetup["RPM4"].channelType != SensorAndBrakeConfig.ChannelType.None &&
                SensorAndBrakeConfig.rpmSetup["RPM4"].channelType != SensorAndBrakeConfig.ChannelType.Dyno)
            {
                if (!data.Exists(x => x.name == "Angular Acceleration 4"))
                {
                    angularAcceleration4.name = "Angular Acceleration 4";
                    angularAcceleration4.unit = "rad/s^2";
                    angularAcceleration4.sampleDelay = Constants.inertiaDelay;
                    angularAcceleration4.graphPane = 1;
                    angularAcceleration4.isY2Axis = true;
                    angularAcceleration4.applyNoiseFiltering = true;
                    angularAcceleration4.showGaugeInRunWindow = true;
                    angularAcceleration4.updatedDuringRawDataImport = true;
                    data.Add(angularAcceleration4);
                }
                validChannelNames.Add(angularAcceleration4.name);
            }


            //add program internal data for detailed drag calculation
            if (!data.Exists(x => x.name == "Dyno internal Power loss"))
            {
                dynoDragPower.name = "Dyno internal Power loss";
                dynoDragPower.unit = power.unitString();
                dynoDragPower.graphPane = 1;
                dynoDragPower.isY2Axis = false;
                dynoDragPower.applyNoiseFiltering = true;
                dynoDragPower.showGaugeInRunWindow = true;
                dynoDragPower.updatedDuringRawDataImport = true;
                data.Add(dynoDragPower);
            }
            validChannelNames.Add(dynoDragPower.name);

            if (!data.Exists(x => x.name == "Dyno internal Torque loss"))
            {
                dynoDragTq.name = "Dyno internal Torque loss";
                dynoDragTq.unit = torque.unitString();
                dynoDragTq.graphPane = 1;
                dynoDragTq.isY2Axis = true;
                dynoDragTq.applyNoiseFiltering = true;
                dynoDragTq.showGaugeInRunWindow = true;
                dynoDragTq.updatedDuringRawDataImport = true;
                data.Add(dynoDragTq);
            }
            validChannelNames.Add(dynoDragTq.name);


            if (!data.Exists(x => x.name == "Measured Power"))
            {
                measuredPower.name = "Measured Power";
                measuredPower.unit = power.unitString();
                measuredPower.sampleDelay = Constants.inertiaDelay;
                measuredPower.graphPane = 1;
                measuredPower.isY2Axis = false;
                measuredPower.applyNoiseFiltering = true;
                measuredPower.showGaugeInRunWindow = true;
                measuredPower.updatedDuringRawDataImport = true;
                data.Add(measuredPower);
            }
            validChannelNames.Add(measuredPower.name);

            if (!data.Exists(x => x.name == "Measured Torque"))
            {
                measuredTq.name = "Measured Torque";
                measuredTq.graphPane = 1;
                measuredTq.sampleDelay = Constants.inertiaDelay;
                measuredTq.isY2Axis = true;
                measuredTq.applyNoiseFiltering = true;
                measuredTq.showGaugeInRunWindow = true;
                measuredTq.updatedDuringRawDataImport = true;
                data.Add(measuredTq);
            }
            measuredTq.unit = torque.unitString();
            validChannelNames.Add(measuredTq.name);

            if (!data.Exists(x => x.name == "Measured Dyno Torque"))
            {
                // The field dynoTorque is registered under the name "Measured Dyno Torque" and fed
                // from the polled roller torque.
                dynoTorque.name = "Measured Dyno Torque";
                dynoTorque.graphPane = 1;
                dynoTorque.sampleDelay = Constants.inertiaDelay;
                dynoTorque.isY2Axis = true;
                dynoTorque.applyNoiseFiltering = true;
                dynoTorque.showGaugeInRunWindow = true;
                dynoTorque.updatedDuringRawDataImport = true;
                data.Add(dynoTorque);
            }
            dynoTorque.unit = torque.unitString();
            validChannelNames.Add(dynoTorque.name);

            if (!data.Exists(x => x.name == "Ambient Pressure"))
            {
                ambientPressure.name = "Ambient Pressure";
                // The pressure unit is copied from the configured unit string, and only when the
                // channel is first created.
                ambientPressure.unit = AppConfig.Main.Common.BaroPressureUnit;
                ambientPressure.graphPane = 1;
                ambientPressure.isY2Axis = true;
                ambientPressure.applyNoiseFiltering = false;
                ambientPressure.showGaugeInRunWindow = true;
                ambientPressure.updatedDuringRawDataImport = true;
                data.Add(ambientPressure);
            }
            validChannelNames.Add(ambientPressure.name);

            if (!data.Exists(x => x.name == "Ambient Temperature"))
            {
                ambientTemperature.name = "Ambient Temperature";
                ambientTemperature.graphPane = 1;
                ambientTemperature.isY2Axis = true;
                ambientTemperature.applyNoiseFiltering = false;
                ambientTemperature.showGaugeInRunWindow = true;
                ambientTemperature.updatedDuringRawDataImport = true;
                data.Add(ambientTemperature);
            }
            // The temperature unit is reassigned on every rebuild, so it follows the unit
            // selection.
            ambientTemperature.unit = ambientTemperatureValue.unitString();
            validChannelNames.Add(ambientTemperature.name);

            if (!data.Exists(x => x.name == "Ambient Humidity"))
            {
                ambientHumidity.name = "Ambient Humidity";
                ambientHumidity.unit = "%";
                ambientHumidity.graphPane = 1;
                ambientHumidity.isY2Axis = true;
                ambientHumidity.applyNoiseFiltering = false;
                ambientHumidity.showGaugeInRunWindow = true;
                ambientHumidity.updatedDuringRawDataImport = true;
                data.Add(ambientHumidity);
            }
            validChannelNames.Add(ambientHumidity.name);

            //Elapsed time
            if (!data.Exists(x => x.name == "Elapsed time"))
            {
                // "Elapsed time" mirrors the dyno's own elapsed time, while "Time" below is the
                // plugin's accumulated logging time.
                elapsedTime.name = "Elapsed time";
                elapsedTime.sampleDelay = Constants.inertiaDelay;
                elapsedTime.unit = "s";
                elapsedTime.graphPane = 1;
                elapsedTime.isY2Axis = true;
                elapsedTime.applyNoiseFiltering = false;
                elapsedTime.showGaugeInRunWindow = true;
                elapsedTime.updatedDuringRawDataImport = true;
                data.Add(elapsedTime);
            }
            validChannelNames.Add(elapsedTime.name);

            //time
            if (!data.Exists(x => x.name == "Time"))
            {
                time.name = "Time";
                time.sampleDelay = 0;
                time.unit = "s";
                time.graphPane = 1;
                time.isY2Axis = false;
                time.applyNoiseFiltering = false;
                time.showGaugeInRunWindow = true;
                time.updatedDuringRawDataImport = true;
                data.Add(time);
            }
            validChannelNames.Add(time.name);


            //canbus input channels
            for (int i = 0; i < SensorAndBrakeConfig.canInputChannels.Count; i++)
            {
                // Only CAN inputs flagged for logging become channels. The loop index i is the
                // position the handler later reads from canInputChannels.
                SensorAndBrakeConfig.CANInputChannel c = SensorAndBrakeConfig.canInputChannels[i];
                if (c.logData)
                {
                    AddCAN(c, i);
                }
            }


            //clean up deleted Aux channels & CAN inputs
            for (int i = data.Count - 1; i >= 0; i--)
            {
                // The loop runs from the end because removing an item shifts the items after it.
                // Going backwards, only entries already visited move. The dictionaries and lists
                // that feed the handler are not touched here, so pruned objects may still receive
                // values without being published.
                if (validChannelNames.Contains(data[i].name) == false)
                {
                    data.Remove(data[i]);
                }
            }

            //Add plugin name to plugin data connections;
            foreach (OnePlugInDataConnection a in data)
            {
                // Every channel is stamped with this plugin's name on each rebuild, including
                // channels created during this call.
                a.pluginName = this.name;
            }


            // call our dataconnection change event - so that data viewer windows etc. gets notified that something has change
            // it is now up to the plugin to decide how much of the user interface to destroy and rebuild   
            if (this.OnConfigurationChange != null)
            {
                // The event carries the live data list, so subscribers see the same objects the
                // handler keeps updating.
                ConnectionChangeEventArgs e = new ConnectionChangeEventArgs();
                e.pluginDataConnections = this.pluginDataConnections;
                this.OnConfigurationChange(this, e);
            }

        }

        /// <summary>
        /// Keyed by channelIndex, an Aux-type channel reuses its existing object or gets a new one,
        /// and its name, unit and display settings are rewritten on every call. A None-type channel
        /// drops its dictionary entry and the data entry with its configured name. Other types do
        /// nothing here.
        /// </summary>
        private void AddAux(SensorAndBrakeConfig.OneChannelSetup auxChannel)
        {
            // a dedicated aux channel needs handling
            if (auxChannel.channelType == SensorAndBrakeConfig.ChannelType.Aux)
            {

                OnePlugInDataConnection oneAux;
                if (!aux.ContainsKey(auxChannel.channelIndex))
                {
                    oneAux = new OnePlugInDataConnection();
                    aux.Add(auxChannel.channelIndex, oneAux);
                }
                else
                    oneAux = aux[auxChannel.channelIndex];

                oneAux.name = auxChannel.name;
                // If two aux channels share a name, both are updated but only the first object is
                // added to data, because the existence check below matches by name.
                validChannelNames.Add(oneAux.name);
                oneAux.unit = auxChannel.unitType;
                oneAux.graphPane = 2;
                oneAux.isY2Axis = false;
                oneAux.showGaugeInRunWindow = true;
                oneAux.updatedDuringRawDataImport = true;
                oneAux.applyNoiseFiltering = true;

                // ready for adding to a list - worst case it will be overwritten with the same parameters
                if (!data.Exists(x => x.name == oneAux.name))
                    data.Add(oneAux);
            }
            // if this channel has previously been set to a functional aux connection then we'll need to 
            // remove that
            else if (auxChannel.channelType == SensorAndBrakeConfig.ChannelType.None)
            {
                // The removal runs only if this index was previously registered. The data lookup
                // uses the name currently held in the configuration.
                if (aux.ContainsKey(auxChannel.channelIndex))
                {
                    aux.Remove(auxChannel.channelIndex);
                    int foundIndex = data.FindIndex(x => x.name == auxChannel.name);
                    if (foundIndex != -1)
                        data.Remove(data[foundIndex]);
                }
            }
        }

        /// <summary>
        /// Creates or reuses the channel object stored under the physical channel key and rewrites
        /// its metadata from the setup. The object is then added to data unless an entry already
        /// has that name.
        /// </summary>
        private void AddRpmFreq(string physicalChannel, SensorAndBrakeConfig.OneChannelSetup rpmFreqChannel)
        {
            if (rpmFreqChannel.channelType != SensorAndBrakeConfig.ChannelType.None)
            {
                OnePlugInDataConnection oneRpmFreq;
                if (!rpmFreqChannels.ContainsKey(physicalChannel))
                {
                    oneRpmFreq = new OnePlugInDataConnection();
                    rpmFreqChannels.Add(physicalChannel, oneRpmFreq);
                }
                // The lookup after the possible insert returns the object for this key whether or
                // not it existed before the call.
                oneRpmFreq = rpmFreqChannels[physicalChannel];


                oneRpmFreq.name = rpmFreqChannel.name;
                validChannelNames.Add(oneRpmFreq.name);
                oneRpmFreq.unit = rpmFreqChannel.unitType;
                oneRpmFreq.graphPane = 3;
                oneRpmFreq.isY2Axis = false;
                oneRpmFreq.updatedDuringRawDataImport = true;
                oneRpmFreq.showGaugeInRunWindow = true;
                oneRpmFreq.applyNoiseFiltering = true;

                // ready for adding to a list - worst case it will be overwritten with the same parameters
                if (!data.Exists(x => x.name == oneRpmFreq.name))
                    data.Add(oneRpmFreq);
            }
        }

        /// <summary>
        /// Registers output channels that have a function, keyed by their index, with a percent
        /// unit. The handler reads each value from outputChannelSetup at index - 1.
        /// </summary>
        private void AddOutputChannel(OutputChannelControl outputChannel)
        {
            if (outputChannel.channelFunction != OutputChannelFunction.None)
            {
                OnePlugInDataConnection oneOutputChannel;

                // Because && binds tighter than ||, this skips every Analog channel, and PWM
                // channels only when their index is 2 or 4. A PWM channel at index 1 is
                // registered, while an Analog channel at any index is not.
                if ((outputChannel.channelPhysicalType == OutputPhysicalType.Analog) || ((outputChannel.index == 2) || (outputChannel.index == 4)) && (outputChannel.channelPhysicalType == OutputPhysicalType.PWM))
                {
                    return;
                }

                if (!outputChannels.ContainsKey(outputChannel.index))
                {
                    oneOutputChannel = new OnePlugInDataConnection();
                    outputChannels.Add(outputChannel.index, oneOutputChannel);
                }
                oneOutputChannel = outputChannels[outputChannel.index];

                oneOutputChannel.name = outputChannel.name;
                validChannelNames.Add(oneOutputChannel.name);
                oneOutputChannel.unit = "%";
                oneOutputChannel.graphPane = 3;
                oneOutputChannel.isY2Axis = false;
                oneOutputChannel.showGaugeInRunWindow = true;
                oneOutputChannel.applyNoiseFiltering = true;

                // ready for adding to a list - worst case it will be overwritten with the same parameters
                if (!data.Exists(x => x.name == oneOutputChannel.name))
                    data.Add(oneOutputChannel);
            }
        }


        /// <summary>
        /// Channel names come from the colon-separated EgtChannelNames setting. With "Front:Rear",
        /// EGT 0 and 1 take those names and EGT 2 falls back to "EGT3".
        /// </summary>
        private void AddEGT(int egtNumber)
        {
            List<string> channelNames = AppConfig.Main.Common.EgtChannelNames.Split(':').ToList();

            OnePlugInDataConnection oneEGT;
            // When egtNumber is past the end, a new object is appended, which assumes callers go
            // upward without gaps. Both callers do: the rebuild counts from 0, and the handler
            // counts from EGT.Count.
            if (egtNumber >= EGT.Count)
            {
                oneEGT = new OnePlugInDataConnection();
                EGT.Add(oneEGT);
            }
            else
            {
                oneEGT = EGT[egtNumber];
            }

            if (channelNames.Count > egtNumber)
            {
                oneEGT.name = channelNames[egtNumber];
            }
            else
            {
                oneEGT.name = "EGT" + (egtNumber + 1).ToString();
            }

            // The unit is rewritten on every call, so a rebuild after a unit change relabels
            // existing EGT channels.
            if (AppConfig.Main.Common.UnitSelection == "Metric")
            {
                oneEGT.unit = "C";
            }
            else
            {
                oneEGT.unit = "F";
            }

            validChannelNames.Add(oneEGT.name);
            oneEGT.graphPane = 2;
            oneEGT.isY2Axis = false;
            oneEGT.showGaugeInRunWindow = true;
            oneEGT.updatedDuringRawDataImport = true;
            oneEGT.applyNoiseFiltering = true;

            // ready for adding to a list - worst case it will be overwritten with the same parameters
            if (!data.Exists(x => x.name == oneEGT.name))
                data.Add(oneEGT);
        }


        /// <summary>
        /// CAN channels are matched by channel name, not by position, so a channel that moves in
        /// the configuration list keeps its object and only its index is updated. Entries for
        /// channels no longer logged stay in canChannels, and the handler still writes to them
        /// while their index is in range.
        /// </summary>
        private void AddCAN(SensorAndBrakeConfig.CANInputChannel c, int index)
        {
            CanPluginChannel pluginChannel;
            if (this.canChannels.Exists(x => x.c.name == c.channelName))
                pluginChannel = this.canChannels.Find(x => x.c.name == c.channelName);
            else // create a new entry in the CAN channels
            {
                pluginChannel = new CanPluginChannel();
                this.canChannels.Add(pluginChannel);
            }
            pluginChannel.c.unit = c.unit;
            pluginChannel.index = index;
            pluginChannel.c.name = c.channelName;
            this.validChannelNames.Add(pluginChannel.c.name);
            pluginChannel.c.graphPane = 2;
            // CAN channels get a fixed sample delay of 2, unlike the inertia delay of the computed
            // channels.
            pluginChannel.c.sampleDelay = 2;
            pluginChannel.c.isY2Axis = false;
            pluginChannel.c.showGaugeInRunWindow = true;
            pluginChannel.c.applyNoiseFiltering = true;
            // make sure that this value is always updated - might have changed
            pluginChannel.index = index;


            // ready for adding to a list - worst case it will be overwritten with the same parameters
            if (!this.data.Exists(x => x.name == c.channelName))
                this.data.Add(pluginChannel.c);
        }

        /// <summary>
        /// Metadata is set only when no channel named name is in data yet. The unit is reassigned
        /// and the name recorded on every call, so unit changes carry through a rebuild and the
        /// pruning keeps the channel.
        /// </summary>
        private void AddSimulatedChannel(OnePlugInDataConnection channel, string name, string unit, int graphPane)
        {
            if (!data.Exists(x => x.name == name))
            {
                channel.name = name;
                channel.sampleDelay = Constants.inertiaDelay;
                channel.graphPane = graphPane;
                channel.isY2Axis = true;
                channel.applyNoiseFiltering = false;
                channel.showGaugeInRunWindow = true;
                channel.updatedDuringRawDataImport = false;
                data.Add(channel);
            }
            channel.unit = unit;
            validChannelNames.Add(channel.name);
        }




    }
}
