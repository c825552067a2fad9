/*
 * Computes brake specific fuel consumption and a fuel mass-flow value from other plugin channels
 * on each dyno data event, and exposes both as plugin data connections. initDynoDataConnection
 * loads the saved config, labels the two connections, adds them to the shared list, notifies
 * listeners and subscribes the handler. The menu entry reopens the config dialog and relabels the
 * connections. DynoDataReceivedEventHandler reads the flow source from PluginCollection.Instances,
 * converts it to pounds per hour, then divides by the "Measured Power" channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using PluginContracts;
using DataConnection;
using IxvaTor;
using IxvaTor.Shared.Config;

namespace BSFC
{
    /// <summary>
    /// Exported through MEF as an IDataIOProvider. The two channel objects are created once and
    /// reused, and only their y values change per event.
    /// </summary>
    [Export(typeof(IDataIOProvider))]
    public class BSFC : IDataIOProvider
    {
        ToolStripMenuItem menuEntry = new ToolStripMenuItem();
        OnePlugInDataConnection bsfc = new OnePlugInDataConnection();
        OnePlugInDataConnection massFlow = new OnePlugInDataConnection();
        /// <summary>
        /// This list is handed to listeners, but it is filled only by initDynoDataConnection, so it
        /// stays empty until that method runs.
        /// </summary>
        List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();
        BSFCConfig bsfcConfig;

        public BSFC()
        {
            bsfcConfig = new BSFCConfig();
            menuEntry.Name = "menuEntry";
            menuEntry.Text = "Brake Specific Fuel Consumption";
            menuEntry.Click += menuItem_Click;
            // Both channels plot on pane 1, but only the BSFC value uses the secondary Y axis.
            bsfc.graphPane = 1;
            bsfc.isY2Axis = true;
            bsfc.updatedDuringRawDataImport = true;
            bsfc.showGaugeInRunWindow = true;
            bsfc.applyNoiseFiltering = true;
            massFlow.graphPane = 1;
            massFlow.updatedDuringRawDataImport = true;
            massFlow.showGaugeInRunWindow = true;
            massFlow.applyNoiseFiltering = true;
        }

        public event ConfigChangeEventHandler OnConfigurationChange;

        public List<Keys> hotkeys
        {
            get { return null; }
        }

        public void hotkeyPressed(Keys hotkey)
        {
            //No-op
        }

        public ToolStripMenuItem pluginMenuEntry
        {
            get { return menuEntry; }
        }

        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get { return data; }
        }

        public string name
        {
            get { return "Brake Specific Fuel Consumption"; }
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the labels below are copied only after it closes. Its result
            // is not checked, so they are refreshed whichever way it closes.
            bsfcConfig.ShowDialog();
            bsfc.name = bsfcConfig.channelConfig.name;
            bsfc.unit = BSFCConfig.ToString(bsfcConfig.channelConfig.unit);
            massFlow.name = bsfcConfig.massFlowChannel.name;
            massFlow.unit = BSFCConfig.ToString(bsfcConfig.massFlowChannel.unit);
            //raise the event
            if (OnConfigurationChange != null)
            {
                // Listeners receive the plugin's own list reference, so they see both connections
                // with their new names.
                ConnectionChangeEventArgs args = new ConnectionChangeEventArgs();
                args.pluginDataConnections = this.pluginDataConnections;
                OnConfigurationChange(this, args);
            }
        }

        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            // When this setting is off, neither channel is written, so both keep their last y
            // values.
            if (AppConfig.Main.Common.BsfcEnabled)
            {
                // The value stays 0 when the operation is unmatched or a needed channel is
                // missing, and then both outputs are 0. For ChAminusB with chA at 12 and chB at 2,
                // it is 10.
                float denominator = 0;
                if (bsfcConfig.channelConfig.calcOp == BSFCConfig.CalcOperation.ChA && PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chA))
                    denominator = PluginCollection.Instances[bsfcConfig.channelConfig.chA].y;
                else if (bsfcConfig.channelConfig.calcOp == BSFCConfig.CalcOperation.ChB && PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chB))
                    denominator = PluginCollection.Instances[bsfcConfig.channelConfig.chB].y;
                else if (bsfcConfig.channelConfig.calcOp == BSFCConfig.CalcOperation.ChAplusB &&
                    PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chA) &&
                    PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chB))
                    denominator = PluginCollection.Instances[bsfcConfig.channelConfig.chA].y + PluginCollection.Instances[bsfcConfig.channelConfig.chB].y;
                else if (bsfcConfig.channelConfig.calcOp == BSFCConfig.CalcOperation.ChAminusB &&
                    PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chA) &&
                    PluginCollection.Instances.ContainsKey(bsfcConfig.channelConfig.chB))
                    denominator = PluginCollection.Instances[bsfcConfig.channelConfig.chA].y - PluginCollection.Instances[bsfcConfig.channelConfig.chB].y;

                // A flow in lb/h is already a mass flow. Volumetric flow is converted to lb/h
                // using 8.34 per gallon or 2.203 per liter, scaled by specific gravity; per-minute
                // units are multiplied by 60. For example, 10 liter_h at sg 0.75 gives
                // 2.203 * 0.75 * 10 = 16.52 lb/h. An unmatched flow unit leaves 0.
                float poundsPerHour = 0;
                if (bsfcConfig.channelConfig.flowUnit == BSFCConfig.FlowUnit.lb_h)
                    poundsPerHour = denominator;
                else if (bsfcConfig.channelConfig.flowUnit == BSFCConfig.FlowUnit.Gal_m)
                    poundsPerHour = 8.34f * bsfcConfig.channelConfig.sg * denominator * 60;
                else if (bsfcConfig.channelConfig.flowUnit == BSFCConfig.FlowUnit.liter_h)
                    poundsPerHour = 2.203f * bsfcConfig.channelConfig.sg * denominator;
                else if (bsfcConfig.channelConfig.flowUnit == BSFCConfig.FlowUnit.liter_m)
                    poundsPerHour = 2.203f * bsfcConfig.channelConfig.sg * denominator * 60;
                // Mass flow is reported in the configured unit. For example, 22.03 lb/h gives
                // 22.03 for lb_h, 10 for kg_h, and 10 * 1000 / 60 = 166.67 for any other unit.
                if (bsfcConfig.massFlowChannel.unit == BSFCConfig.MassFlowUnitType.lb_h)
                    massFlow.y = poundsPerHour;
                else if (bsfcConfig.massFlowChannel.unit == BSFCConfig.MassFlowUnitType.kg_h)
                    massFlow.y = poundsPerHour / 2.203f;
                else
                    massFlow.y = poundsPerHour / 2.203f * 1000 / 60;
                float BSFCLbkwh;
                // The zero check avoids dividing by zero, so with a missing or zero power channel
                // the ratio is 0. For example, 20 lb/h over a power of 100 gives 0.2.
                if (PluginCollection.Instances.ContainsKey("Measured Power") && PluginCollection.Instances["Measured Power"].y != 0.0f)
                    BSFCLbkwh = poundsPerHour / PluginCollection.Instances["Measured Power"].y;
                else
                    BSFCLbkwh = 0.0f;
                // lb_bhp_h takes the ratio as is, while the other units scale it by a fixed
                // factor. A ratio of 0.2 becomes 121.66 for g_kW_h and 1183.67 otherwise.
                if (bsfcConfig.channelConfig.unit == BSFCConfig.UnitType.lb_bhp_h)
                    bsfc.y = BSFCLbkwh;
                else if (bsfcConfig.channelConfig.unit == BSFCConfig.UnitType.g_kW_h)
                    bsfc.y = BSFCLbkwh * 608.277f;
                else
                    bsfc.y = BSFCLbkwh * 5918.356f;
            }
        }

        public string pluginDescription
        {
            get { return "This plugin provides a calculation of Brake Specific Fuel Consumption"; }
        }

        public string version
        {
            get { return "1.0"; }
        }

        public void initDynoDataConnection()
        {
            // Removing the handler before adding it keeps it subscribed only once, even if this
            // method runs again.
            DynoDataConnection.OnDynoDataReceived -= DynoDataReceivedEventHandler;
            // The config must be loaded first, because the names and units copied next come from
            // it.
            bsfcConfig.LoadConfig();
            bsfc.name = bsfcConfig.channelConfig.name;
            bsfc.unit = BSFCConfig.ToString(bsfcConfig.channelConfig.unit);
            massFlow.name = bsfcConfig.massFlowChannel.name;
            massFlow.unit = BSFCConfig.ToString(bsfcConfig.massFlowChannel.unit);
            // These checks keep repeated calls from adding the same connection twice.
            if (!data.Contains(bsfc))
                data.Add(bsfc);
            if (!data.Contains(massFlow))
                data.Add(massFlow);
            // Every connection in the list is tagged with this plugin's name.
            foreach (OnePlugInDataConnection d in data)
                d.pluginName = this.name;
            //raise the event
            if (OnConfigurationChange != null)
            {
                ConnectionChangeEventArgs args = new ConnectionChangeEventArgs();
                args.pluginDataConnections = this.pluginDataConnections;
                OnConfigurationChange(this, args);
            }
            // Subscribing last means no data event reaches the handler before the config and
            // labels are in place.
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;
        }

    }
}
