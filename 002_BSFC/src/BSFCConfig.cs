/*
 * Shows a dialog that edits channelConfig and massFlowChannel. Call LoadConfig before ShowDialog
 * so the stored settings replace the field defaults. When the form loads, showConfig rebuilds the
 * channel lists from the host's current channels and fills each control from the two objects. OK
 * runs saveConfig, which copies the controls back, stores both objects as JSON in the settings and
 * saves all settings. Closing without OK leaves both objects as they were.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PluginContracts;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Extension;

namespace BSFC
{
    /// <summary>
    /// The BSFC dialog: the BSFC channel's name and unit, the flow calculation over two channels
    /// the host knows, and the mass flow channel. Its choices are kept in the settings BsfcChannel
    /// and MassFlowChannel.
    /// </summary>
    public class BSFCConfig : Form
    {
        /// <summary>
        /// The member names of these four enums are the combo box items, and saveConfig parses the
        /// selected names back with Enum.Parse.
        /// </summary>
        public enum CalcOperation { ChA, ChB, ChAplusB, ChAminusB }
        public enum FlowUnit { lb_h, Gal_m, liter_h, liter_m }
        public enum MassFlowUnitType { lb_h, kg_h, g_min }
        /// <summary>
        /// ToString(UnitType) shows Other as "other".
        /// </summary>
        public enum UnitType { lb_bhp_h, g_kW_h, Other }

        public class ChannelConfig
        {
            public string name = "BSFC";
            public UnitType unit = UnitType.g_kW_h;
            public CalcOperation calcOp = CalcOperation.ChA;
            /// <summary>
            /// chA and chB hold keys of PluginCollection.Instances; "" means no channel was chosen.
            /// </summary>
            public string chA = "";
            public string chB = "";
            public FlowUnit flowUnit = FlowUnit.liter_h;
            /// <summary>
            /// Starts at 0.75 and must stay within the spin box range of 0 to 10, because
            /// showConfig assigns it to the control directly.
            /// </summary>
            public float sg = 0.75f;
        }

        public class MassFlowChannel
        {
            public string name = "Fuel Mass Flow";
            public MassFlowUnitType unit = MassFlowUnitType.kg_h;
        }

        /// <summary>
        /// LoadConfig replaces these objects, and saveConfig writes into them.
        /// </summary>
        public ChannelConfig channelConfig = new ChannelConfig();
        public MassFlowChannel massFlowChannel = new MassFlowChannel();

        private readonly TextBox nameTextBox = new TextBox();
        private readonly ComboBox unitComboBox = comboBox(typeof(UnitType));
        private readonly ComboBox calcOpComboBox = comboBox(typeof(CalcOperation));
        private readonly ComboBox chAComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox chBComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox flowUnitComboBox = comboBox(typeof(FlowUnit));
        /// <summary>
        /// The spin box shows three decimals, steps by 0.01 and takes values up to 10.
        /// </summary>
        private readonly NumericUpDown sgNumericUpDown = new NumericUpDown { DecimalPlaces = 3, Increment = 0.01m, Maximum = 10 };
        private readonly TextBox massFlowNameTextBox = new TextBox();
        private readonly ComboBox massFlowUnitComboBox = comboBox(typeof(MassFlowUnitType));
        private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public BSFCConfig()
        {
            Text = "Brake Specific Fuel Consumption";
            // Pressing Enter clicks OK. Because okButton has DialogResult.OK, the modal form
            // closes after the click handler has run saveConfig.
            AcceptButton = okButton;
            // With ColumnCount 2, each addRow call fills one row: the caption goes in column 0 and
            // its control in column 1, in the order of the calls.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            addRow(layout, "BSFC channel name", nameTextBox);
            addRow(layout, "BSFC unit", unitComboBox);
            addRow(layout, "Calculation", calcOpComboBox);
            addRow(layout, "Channel A", chAComboBox);
            addRow(layout, "Channel B", chBComboBox);
            addRow(layout, "Flow unit", flowUnitComboBox);
            addRow(layout, "Specific gravity", sgNumericUpDown);
            addRow(layout, "Mass flow channel name", massFlowNameTextBox);
            addRow(layout, "Mass flow unit", massFlowUnitComboBox);
            // The empty caption keeps OK in the value column.
            addRow(layout, "", okButton);
            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Load += (s, e) => showConfig();
            okButton.Click += (s, e) => saveConfig();
        }

        /// <summary>
        /// This is static so the field initializers can call it. It lists the enum's names in
        /// declaration order, and DropDownList limits the choice to those names.
        /// </summary>
        private static ComboBox comboBox(Type values)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            box.Items.AddRange(Enum.GetNames(values));
            return box;
        }

        private static void addRow(TableLayoutPanel layout, string caption, Control control)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        /// <summary>
        /// Reads the choices back from the settings; missing or unreadable settings give the
        /// defaults.
        /// </summary>
        public void LoadConfig()
        {
            // The fields are replaced, not merged, so any unsaved edits in the dialog are dropped.
            channelConfig = AppConfig.Main.Common.BsfcChannel.FromJson<ChannelConfig>(false) ?? new ChannelConfig();
            massFlowChannel = AppConfig.Main.Common.MassFlowChannel.FromJson<MassFlowChannel>(false) ?? new MassFlowChannel();
        }

        private void showConfig()
        {
            // The channel lists are cleared before they are refilled, so each load shows the
            // channels the host has at that moment.
            var channels = PluginCollection.Instances.Keys.ToArray();
            chAComboBox.Items.Clear();
            chAComboBox.Items.AddRange(channels);
            chBComboBox.Items.Clear();
            chBComboBox.Items.AddRange(channels);
            nameTextBox.Text = channelConfig.name;
            unitComboBox.SelectedItem = channelConfig.unit.ToString();
            calcOpComboBox.SelectedItem = channelConfig.calcOp.ToString();
            // A stored channel name that the host no longer has is not in the list, so it cannot
            // be selected here.
            chAComboBox.SelectedItem = channelConfig.chA;
            chBComboBox.SelectedItem = channelConfig.chB;
            flowUnitComboBox.SelectedItem = channelConfig.flowUnit.ToString();
            // This converts float to decimal, so the default 0.75f shows as 0.750.
            sgNumericUpDown.Value = (decimal)channelConfig.sg;
            massFlowNameTextBox.Text = massFlowChannel.name;
            massFlowUnitComboBox.SelectedItem = massFlowChannel.unit.ToString();
        }

        private void saveConfig()
        {
            channelConfig.name = nameTextBox.Text;
            channelConfig.unit = (UnitType)Enum.Parse(typeof(UnitType), (string)unitComboBox.SelectedItem);
            channelConfig.calcOp = (CalcOperation)Enum.Parse(typeof(CalcOperation), (string)calcOpComboBox.SelectedItem);
            // If no channel is selected, "" is stored instead of null.
            channelConfig.chA = (string)chAComboBox.SelectedItem ?? "";
            channelConfig.chB = (string)chBComboBox.SelectedItem ?? "";
            channelConfig.flowUnit = (FlowUnit)Enum.Parse(typeof(FlowUnit), (string)flowUnitComboBox.SelectedItem);
            channelConfig.sg = (float)sgNumericUpDown.Value;
            massFlowChannel.name = massFlowNameTextBox.Text;
            massFlowChannel.unit = (MassFlowUnitType)Enum.Parse(typeof(MassFlowUnitType), (string)massFlowUnitComboBox.SelectedItem);
            // The settings are written first, and SaveAll then persists them.
            AppConfig.Main.Common.BsfcChannel = channelConfig.ToJson();
            AppConfig.Main.Common.MassFlowChannel = massFlowChannel.ToJson();
            AppConfig.SaveAll();
        }

        public static string ToString(UnitType unit)
        {
            switch (unit)
            {
                // Each case maps a member to its display text. The default covers Other and any
                // value outside the enum.
                case UnitType.lb_bhp_h: return "lb/bhp/h";
                case UnitType.g_kW_h: return "g/kW/h";
                default: return "other";
            }
        }

        public static string ToString(MassFlowUnitType unit)
        {
            switch (unit)
            {
                case MassFlowUnitType.lb_h: return "lb/h";
                case MassFlowUnitType.kg_h: return "kg/h";
                // The default covers g_min and any value outside the enum.
                default: return "g/min";
            }
        }
    }
}
