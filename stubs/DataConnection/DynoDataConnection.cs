// Stand-in for the dyno program's DataConnection API: the dyno's live values, the sample event
// the plug-ins subscribe to, and brake programming. The dyno program and its hardware are not
// rebuilt; a host raises samples (RaiseSample) and loads the dyno setup (LoadSetup).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IxvaTor.Shared.Base.Generics;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Logger;
using Newtonsoft.Json;

namespace DataConnection
{
    public delegate void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e);

    public class OnDataReceivedEventArgs : EventArgs
    {
        public ProcessedDynoSample processedDynoSample = new ProcessedDynoSample();
    }

    /// <summary>
    /// One processed sample; torque in Nm and power in kW go in, values come out in the
    /// configured units.
    /// </summary>
    public class ProcessedDynoSample
    {
        public float rollerRPM;
        public float timeStamp;
        public double engineRPM;
        public double RPM1;
        public double RPM2;
        public double[] aux = new double[8];
        public double[] EGT = new double[8];
        public Dictionary<string, double> rpmFreqChannels = new Dictionary<string, double>();
        public Torque loadCell1Torque = new Torque();
        public Torque loadCell2Torque = new Torque();
        public Torque loadCell3Torque = new Torque();
        public Torque loadCell4Torque = new Torque();
        public Torque dynoDragTq = new Torque();
        public Torque measuredTq = new Torque();
        public Power dynoDragPower = new Power();
        public Power measuredPower = new Power();
        public double angularAcceleration1;
        public double angularAcceleration2;
        public double angularAcceleration3;
        public double angularAcceleration4;
    }

    public class PolledDataSet
    {
        public Power engineHP = new Power();
        public Torque engineTorque = new Torque();
        public Power wheelHP = new Power();
        public Torque wheelTorque = new Torque();
        public Torque rollerTq = new Torque();
        public double engineRPM;
        public double rollerRPM;
    }

    public class DynoConnection
    {
        public double ambientTemperature;
        public double ambientPressure;
        public double ambientHumidity;
    }

    public static class DynoDataConnection
    {
        public static event DynoDataReceivedEventHandler OnDynoDataReceived;

        public static PolledDataSet polledDataSet = new PolledDataSet();
        public static DynoConnection dynoConnection1 = new DynoConnection();
        public static List<OutputChannelControl> outputChannelSetup = new List<OutputChannelControl>();

        public static double TargetRPM;
        public static double TargetTorque;
        public static double LoadCell1TargetTorque;
        public static double rawPID;
        public static double RPMError;
        public static double KpTimesError;
        public static double KiTimesIntegratedError;
        public static double KdTimesDErrorDt;
        public static float elapsedTime;
        public static bool isLogging;
        public static bool pauseLogging;

        private static int brakeCount;

        /// <summary>
        /// The brake values last programmed, brakes 1 to 4.
        /// </summary>
        public static double[] programmedBrakes = new double[4];

        public static int NumberOfBrakes() => brakeCount;

        public static void ProgramBrake(double brake1, double brake2, double brake3, double brake4)
        {
            programmedBrakes = new[] { brake1, brake2, brake3, brake4 };
            Singleton<Log>.Instance.Info("ProgramBrake", brake1, brake2, brake3, brake4);
        }

        private class Setup
        {
            public List<SensorAndBrakeConfig.OneChannelSetup> auxSetup = new List<SensorAndBrakeConfig.OneChannelSetup>();
            public Dictionary<string, SensorAndBrakeConfig.OneChannelSetup> rpmSetup = new Dictionary<string, SensorAndBrakeConfig.OneChannelSetup>();
            public List<SensorAndBrakeConfig.CANInputChannel> canInputChannels = new List<SensorAndBrakeConfig.CANInputChannel>();
            public List<OutputChannelControl> outputChannelSetup = new List<OutputChannelControl>();
            public float circumference = 1;
            public int brakes;
            public int? numberOfEGTs;
        }

        /// <summary>
        /// Loads the dyno setup (aux, RPM, CAN and output channels, roller circumference and
        /// number of brakes, and the number of EGTs in the settings) from a JSON file; RPM1 to RPM4 not named there are unused.
        /// </summary>
        public static void LoadSetup(string path)
        {
            var setup = JsonConvert.DeserializeObject<Setup>(File.ReadAllText(path));
            SensorAndBrakeConfig.auxSetup = setup.auxSetup;
            SensorAndBrakeConfig.rpmSetup = setup.rpmSetup;
            for (int i = 1; i <= 4; i++)
            {
                if (!setup.rpmSetup.ContainsKey("RPM" + i))
                {
                    setup.rpmSetup["RPM" + i] = new SensorAndBrakeConfig.OneChannelSetup();
                }
            }
            SensorAndBrakeConfig.canInputChannels = setup.canInputChannels;
            SensorAndBrakeConfig.dynoTypeAndSize.circumference = setup.circumference;
            outputChannelSetup = setup.outputChannelSetup;
            brakeCount = setup.brakes;
            if (setup.numberOfEGTs.HasValue)
            {
                AppConfig.Main.Common.NumberOfEGTs = setup.numberOfEGTs.Value;
            }
        }

        /// <summary>
        /// Raises one sample. Each value is named as a field of the sample, of polledDataSet or of
        /// dynoConnection1 (arrays as name and index, e.g. aux0), as "elapsedTime", as an RPM
        /// channel (RPM1 to RPM4) or as a CAN channel's name; fields not named read 0.
        /// </summary>
        public static void RaiseSample(IDictionary<string, double> values)
        {
            var e = new OnDataReceivedEventArgs();
            fill(e.processedDynoSample, values);
            polledDataSet = new PolledDataSet();
            fill(polledDataSet, values);
            fill(dynoConnection1, values);
            double value;
            elapsedTime = values.TryGetValue("elapsedTime", out value) ? (float)value : 0;
            foreach (var name in SensorAndBrakeConfig.rpmSetup.Keys)
            {
                e.processedDynoSample.rpmFreqChannels[name] = values.TryGetValue(name, out value) ? value : 0;
            }
            foreach (var can in SensorAndBrakeConfig.canInputChannels)
            {
                can.val = values.TryGetValue(can.channelName, out value) ? (float)value : 0;
            }
            OnDynoDataReceived?.Invoke(e);
        }

        private static void fill(object target, IDictionary<string, double> values)
        {
            foreach (var field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var current = field.GetValue(target);
                double value;
                if (current is double[] array)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array[i] = values.TryGetValue(field.Name + i, out value) ? value : 0;
                    }
                }
                else if (values.TryGetValue(field.Name, out value))
                {
                    if (current is Torque torque) torque.tqInNm = value;
                    else if (current is Power power) power.pInKW = value;
                    else if (field.FieldType == typeof(float)) field.SetValue(target, (float)value);
                    else if (field.FieldType == typeof(double)) field.SetValue(target, value);
                }
            }
        }
    }
}
