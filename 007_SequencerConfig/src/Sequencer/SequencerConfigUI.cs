/*
 * Lets the user edit the ordered channel list that AppConfig.Main.Common.SequencerChannels keeps
 * as one ';'-separated string. The constructor turns each stored name into a read-only grid column
 * and appends any of the four fixed columns that are missing. A right-click over a column saves
 * its index in columnPosition, which the insert and delete menu handlers then use, and AddColumn
 * asks for a name through the AddChannel dialog. A sequencer file can be previewed as up to ten
 * rows, and only the OK button writes the header texts back to the config; Cancel closes without
 * saving.
 */
using DataConnection;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Extension;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Sequencer
{
    public partial class SequencerConfigUI : Form
    {
        public SequencerConfigUI()
        {
            InitializeComponent();
            // The window takes the icon embedded in the running executable.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Column reordering is on while the columns are built and switched off afterwards, so
            // the finished grid cannot be rearranged by dragging.
            channelGridView.AllowUserToOrderColumns = true;
            PopulateTable();
            channelGridView.AllowUserToOrderColumns = false;
        }

        /// <summary>
        /// Index of the column under the last right-click on a column. It is -1 until then.
        /// </summary>
        int columnPosition = -1;

        /// <summary>
        /// Builds the grid columns from the saved channel string. Empty entries, such as the one
        /// after a trailing ';', are skipped. The 'Record data' entry becomes a check-box column
        /// and every other name a text column; all are read-only and unsortable.
        /// </summary>
        private void PopulateTable()
        {
            String[] channels = AppConfig.Main.Common.SequencerChannels.Split(';');
            int numChannels = channels.Length;

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();

            for (int i = 0; i < numChannels; i++)
            {
                if (channels[i] != "")
                {
                    if (channels[i] != SequencerConfig.Strings.sequencerRecordDataChannel)
                    {
                        column = new DataGridViewTextBoxColumn();
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.Name = channels[i];
                        column.HeaderText = channels[i];
                        column.ReadOnly = true;
                        channelGridView.Columns.Add(column);
                    }
                    else
                    {
                        checkBoxColumn = new DataGridViewCheckBoxColumn();
                        checkBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                        checkBoxColumn.Name = channels[i];
                        checkBoxColumn.HeaderText = channels[i];
                        checkBoxColumn.ReadOnly = true;
                        channelGridView.Columns.Add(checkBoxColumn);
                    }
                }

            }
            // Missing fixed columns are appended at the end, so the grid always opens with all
            // four. Example: a saved 'Throttle;Time (s);' gives Throttle, Time (s), Target RPM,
            // Record data.
            if (!channelGridView.Columns.Contains(SequencerConfig.Strings.sequencerTimeChannel))
            {
                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.ReadOnly = true;
                column.Name = SequencerConfig.Strings.sequencerTimeChannel;
                column.HeaderText = SequencerConfig.Strings.sequencerTimeChannel;
                channelGridView.Columns.Add(column);
            }

            if (!channelGridView.Columns.Contains(SequencerConfig.Strings.sequencerTargetRpmChannel))
            {
                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.ReadOnly = true;
                column.Name = SequencerConfig.Strings.sequencerTargetRpmChannel;
                column.HeaderText = SequencerConfig.Strings.sequencerTargetRpmChannel;
                channelGridView.Columns.Add(column);
            }
           
            if (!channelGridView.Columns.Contains(SequencerConfig.Strings.sequencerThrottleChannel))
            {
                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.ReadOnly = true;
                column.Name = SequencerConfig.Strings.sequencerThrottleChannel;
                column.HeaderText = SequencerConfig.Strings.sequencerThrottleChannel;
                channelGridView.Columns.Add(column);
            }
   

            if (!channelGridView.Columns.Contains(SequencerConfig.Strings.sequencerRecordDataChannel))
            {
                checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                checkBoxColumn.ReadOnly = true;
                checkBoxColumn.Name = SequencerConfig.Strings.sequencerRecordDataChannel;
                checkBoxColumn.HeaderText = SequencerConfig.Strings.sequencerRecordDataChannel;
                channelGridView.Columns.Add(checkBoxColumn); 
            }

        }




        /// <summary>
        /// Shows the AddChannel dialog modally and, only when it returns OK, inserts a text column
        /// named by the entered text at columnIndex, shifting the column there and all after it one
        /// place right. Unlike the loaded columns, the new one is left editable.
        /// </summary>
        private void AddColumn(int columnIndex)
        {
            SequencerConfig.AddChannel addChannel = new SequencerConfig.AddChannel();
            addChannel.ShowDialog();

            if (addChannel.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                String newChannel = addChannel.newChannel;
                var column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Name = newChannel;
                column.HeaderText = newChannel;
                channelGridView.Columns.Insert(columnIndex, column);
                channelGridView.Refresh();
            }
        }
        private void addColumnButton_Click(object sender, EventArgs e)
        {
            // Passing ColumnCount appends the new column after the last one.
            AddColumn(channelGridView.ColumnCount);
        }

        private void insertColumnAfterColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // columnPosition + 1 places the new column just right of the one that was
            // right-clicked.
            AddColumn(columnPosition + 1);
        }

        private void channelGridView_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = channelGridView.HitTest(e.X, e.Y);
            // The menu opens only over a column, so the insert and delete actions always have one.
            if (e.Button == MouseButtons.Right && info.ColumnIndex >= 0)
            {
                columnPosition = info.ColumnIndex;
                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        private void insertColumnBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserting at columnPosition pushes the clicked column one place right, so the new
            // one lands before it.
            AddColumn(columnPosition);
        }

        private void deleteChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the time, target RPM and throttle columns are protected; a deleted 'Record
            // data' column is added back by PopulateTable the next time the window opens.
            if (channelGridView.Columns[columnPosition].HeaderText == SequencerConfig.Strings.sequencerTimeChannel
            || channelGridView.Columns[columnPosition].HeaderText == SequencerConfig.Strings.sequencerTargetRpmChannel
            || channelGridView.Columns[columnPosition].HeaderText == SequencerConfig.Strings.sequencerThrottleChannel)
            {
                MessageBox.Show(channelGridView.Columns[columnPosition].HeaderText + " is a required column and cannot be deleted");
                return;
            }
            channelGridView.Columns.RemoveAt(columnPosition);
            channelGridView.Refresh();
        }

        /// <summary>
        /// Previews a sequencer file: it clears the grid's rows and reads ';'-separated lines into
        /// new rows. An exception outside a single cell ends the load silently, keeping whatever
        /// rows were already added.
        /// </summary>
        private void loadTestFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dataLogFile = new OpenFileDialog();

            dataLogFile.DefaultExt = "seq";

            //build open file dialog string filter.
            dataLogFile.Filter = "Sequencer files (*.seq)|*.seq|All files (*.*)|*.*";
            dataLogFile.InitialDirectory = AppConfig.Main.Common.BaseDirectoryPath;

            if (dataLogFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //file is CSV so use a text reader
            StreamReader dataLogReader = null;

            //open the file and prepare the reader
            try
            {
                dataLogReader = new StreamReader(File.OpenRead(dataLogFile.FileName));

                char Delim = ';';
                //clear existing data
                channelGridView.Rows.Clear();

                // In the loop test the post-increment lets the values 0 to 9 pass, so at most ten
                // lines become rows.
                int rows = 0;

                var o = channelGridView.Columns["Record data"].Index;

                //read ten rows
                while (!dataLogReader.EndOfStream && rows++ < 10)
                {
                    string[] vals = dataLogReader.ReadLine().Split(Delim);
                    // Cloning the grid's new-row placeholder gives an empty row whose cells match
                    // the current column types.
                    DataGridViewRow row = (DataGridViewRow)channelGridView.Rows[channelGridView.NewRowIndex].Clone(); 

                    // Stops at whichever runs out first, the columns or the line's fields; an
                    // exception in one cell is caught so the rest of the row still loads.
                    for (int i = 0; i < channelGridView.Columns.Count && i < vals.Length; i++)
                    {
                        try
                        {
                            int j = 0;
                            // Searches for the column j whose DisplayIndex equals i.
                            while (i != channelGridView.Columns[j].DisplayIndex)
                                j++;
                            // Text cells take the raw field; check-box cells take it only when
                            // Boolean.TryParse accepts it, such as 'true' or 'False', and
                            // otherwise stay empty.
                            if (row.Cells[j].FormattedValueType.Name == "String")
                            {
                                row.Cells[j].Value = vals[j];
                            }
                            else if (row.Cells[j].FormattedValueType.Name == "Boolean")
                            {
                                bool valueAsBool;
                                if (Boolean.TryParse(vals[j], out valueAsBool))
                                {
                                    row.Cells[j].Value = valueAsBool;
                                }
                            }
                        }
                        catch { }
                    }
                    channelGridView.Rows.Add(row);
                }

                channelGridView.Refresh();
            }
            catch
            {
                //error ocurred
            }
            finally
            {
                // Closing in finally releases the file whether or not reading failed; the null
                // check covers a failure while opening it.
                dataLogReader?.Close();
            }
        }

        private void SequencerConfigUI_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Joins every column's header text with a ';' after each, including the last, and saves
        /// the result; the four default columns in order give 'Time (s);Target RPM;Throttle;Record
        /// data;'. SequencerConfig.menuItem_Click rebuilds its data connections from this string
        /// once the dialog returns.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            String seq = "";
            for (int i = 0; i < channelGridView.ColumnCount; i++)
            {
                // The inner loop ends with j equal to column i's DisplayIndex.
                int j = 0;
                while (j != channelGridView.Columns[i].DisplayIndex)
                    j++;
                seq += channelGridView.Columns[j].HeaderText + ";";
            }
            AppConfig.Main.Common.SequencerChannels = seq;
            Close();

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SequencerConfigUI_Load(object sender, EventArgs e)
        {
            FontService.applyUiScale(this);
        }
    }
}
