// Stand-in for the VM167 board's library (a USB I/O board that can't be had here): only the calls
// the VM167 plug-in makes. The analog inputs come from a file the user edits, one line of eight
// voltages (0-5 V) separated by ',': the file named by the environment variable VM167_INPUTS, else
// stubs/VM167/inputs.txt under the folder the host starts in. Output changes are logged.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using IxvaTor.Shared.Base.Generics;
using IxvaTor.Shared.Logger;

namespace VM167
{
    public static class VM167Device
    {
        private static readonly bool[] outputs = new bool[8];

        /// <summary>
        /// Returns the number of boards found: one.
        /// </summary>
        public static int OpenDevices()
        {
            return 1;
        }

        /// <summary>
        /// Fills buffer with the eight inputs as 10-bit counts over 0-5 V; without the file every
        /// input reads 0.
        /// </summary>
        public static void ReadAllAnalog(int cardAddress, int[] buffer)
        {
            var path = Environment.GetEnvironmentVariable("VM167_INPUTS") ?? Path.Combine("stubs", "VM167", "inputs.txt");
            var volts = File.Exists(path) ? File.ReadLines(path).FirstOrDefault()?.Split(',') : null;
            for (int i = 0; i < buffer.Length; i++)
            {
                double value = volts != null && i < volts.Length ? double.Parse(volts[i], CultureInfo.InvariantCulture) : 0;
                buffer[i] = (int)Math.Round(Math.Max(0, Math.Min(5, value)) / 5 * 1023);
            }
        }

        public static void SetDigitalChannel(int cardAddress, int channel)
        {
            setOutput(channel, true);
        }

        public static void ClearDigitalChannel(int cardAddress, int channel)
        {
            setOutput(channel, false);
        }

        private static void setOutput(int channel, bool on)
        {
            if (outputs[channel] != on)
            {
                outputs[channel] = on;
                Singleton<Log>.Instance.Info("VM167 output", channel, on ? "on" : "off");
            }
        }
    }
}
