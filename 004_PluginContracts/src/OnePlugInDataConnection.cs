/*
 * Holds one plugin data channel: its latest value, label, unit, axis and display options.
 */
using System;

namespace PluginContracts
{
    public class OnePlugInDataConnection
    {
        public string pluginName;
        public float y;
        public bool isY2Axis;
        public String name;
        public String unit;
        /// <summary>
        /// Defaults to graph pane 3, with the run-window gauge and noise filtering switched on.
        /// </summary>
        public int graphPane = 3;
        public bool showGaugeInRunWindow = true;
        public int sampleDelay;
        public bool applyNoiseFiltering = true;
        public bool updatedDuringRawDataImport;
        public bool isDirectEngineRPM;
        public UnitType unitType;
    }
}
