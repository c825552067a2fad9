/*
 * Hosts the sequencer setup controls and keeps their values in the user settings. Start RPM, stop
 * RPM and the RPM-to-brake table are loaded in the constructor and saved again whenever the user
 * changes them. The table is stored as one string of "rpm:brake;" pairs, rebuilt from the grid on
 * every row add, row delete or cell edit. Enable checkbox changes are forwarded through
 * onStatusChange.
 */
using System;
using System.Windows.Forms;
using SequencerPluginContracts;
using IxvaTor.Shared.Extension;

using ManualBrake.Properties;

namespace ManualBrake
{
    public partial class ManualBrakeUI : UserControl
    {
        /// <summary>
        /// A public delegate field rather than an event; while null, checkbox changes are not
        /// reported.
        /// </summary>
        public SequencerOnOffEventHandler onStatusChange;

        public ManualBrakeUI()
        {
            // Copied before the grid is filled, so the string parsed and written back below is the
            // stored one, even if the grid handlers rewrite tableData while rows are added.
            string initDataGrid = Settings.Default.tableData;
            InitializeComponent();
            
            startRpmNumericUpDown.SetValue((decimal)Settings.Default.startRPM) ;
            numericUpDown1.SetValue((uint) Settings.Default.stopRPM);

            //Now put the loaded table data
            string[] rows = initDataGrid.Split(';');
            // Each ';' piece must split into exactly two ':' fields, so the empty piece after the
            // trailing ';' is skipped. Example: "1000:20;2000:40;" adds two rows.
            foreach (var row in rows)
            {
                string[] columns = row.Split(':');
                if (columns.Length == 2)
                {
                    brakeSequencerDataGridView.Rows.Add(columns[0], columns[1]);
                }
            }
            Settings.Default.tableData = initDataGrid; //To ensure that we don't store an empty string in the app settings
            Settings.Default.Save();


        }

        private void sequencerEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            if (onStatusChange != null)
            {
                SequencerEnableChangeEventArgs e1 = new SequencerEnableChangeEventArgs();
                e1.sequencerEnabled = sequencerEnableCheckBox.Checked;
                onStatusChange(this, e1);
            }
        }


        private void startRpmNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.startRPM = (double) startRpmNumericUpDown.Value;
            Settings.Default.Save();
        }



        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Cast through uint before being stored in the double setting.
            Settings.Default.stopRPM = (uint)numericUpDown1.Value;
            Settings.Default.Save();
        }

        /// <summary>
        /// Rebuilds the whole string from rows whose two cells both hold values, so the grid's
        /// empty new-row line is left out. Rows 1000/20 and 2000/40 give "1000:20;2000:40;".
        /// </summary>
        private void tableUpdated()
        {
            Settings.Default.tableData = "";
            foreach (DataGridViewRow row in brakeSequencerDataGridView.Rows)
            {
                if (row.Cells[0].Value != null && row.Cells[1].Value != null)
                {
                    Settings.Default.tableData += row.Cells[0].Value.ToString() + ':' + row.Cells[1].Value.ToString() + ';';
                }
            }
            Settings.Default.Save();
        }

        private void brakeSequencerDataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            tableUpdated();
        }

        private void brakeSequencerDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            tableUpdated();
        }

        private void brakeSequencerDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            tableUpdated();

        }

        private void ManualBrakeUI_Load(object sender, EventArgs e)
        {

        }
    }
}
