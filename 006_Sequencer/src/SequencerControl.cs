/*
 * Shows an editable table of sequencer points, one column per channel named in the shared
 * configuration, and keeps it in step with semicolon-separated .seq files. The constructor builds
 * the DataTable columns and binds them to the grid through a BindingSource. Init then loads the
 * default file from the common application data folder, if that file exists. LoadCSV and SaveCSV
 * read and write fields by column position, so the column order must stay as the constructor built
 * it. The two check boxes write their state straight back to the shared configuration, and the
 * enable box also raises onStatusChange when it has a subscriber.
 */
namespace Sequencer
{
    using DataConnection;
    using Properties;
    using SequencerPluginContracts;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using IxvaTor.Shared.Config;

    public class SequencerControl : UserControl
    {
        /// <summary>
        /// Column index under the last right-click in the grid. It stays -1 until such a click
        /// happens, and the hit test also gives -1 when the click misses every column.
        /// </summary>
        int columnPosition = -1;
        /// <summary>
        /// Holds the points. Its columns are fixed by the constructor, and only the rows are
        /// replaced by loading or clearing.
        /// </summary>
        public DataTable dTable = new DataTable();
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Panel panel2;
        private Label label3;
        private Label label1;
        private Panel panel1;
        private CheckBox interpolateCheckBox;
        private Button saveCsvFileButton;
        private Button loadTestFileButton;
        private DoubleBufferedDataGridView channelGridView;
        public CheckBox sequencerEnableCheckBox;
        private Button setDefaultButton;
        private Button clearTableButton;
        private Panel panel3;
        private BindingSource sBind = new BindingSource();
        /// <summary>
        /// Called from the enable check box handler with the new state. It may be null, and then
        /// nothing is raised.
        /// </summary>
        public SequencerOnOffEventHandler onStatusChange;
        public SequencerControl()
        {
            this.InitializeComponent();

            // Setting Checked here can fire interpolateCheckBox_CheckedChanged, which only writes
            // the same value back to the configuration.
            interpolateCheckBox.Checked = AppConfig.Main.Common.SequencerInterpolatePoints;

            // The grid binds through sBind rather than to the table directly, so LoadCSV and
            // clearing can detach the grid and rebind the same source.
            sBind.DataSource = dTable;  
            this.channelGridView.DataSource = sBind;

            // The channel list is one semicolon-separated string, and empty entries are skipped,
            // so "A;;B;" gives columns A and B. A repeated name makes Columns.Add throw.
            var seqChannels = AppConfig.Main.Common.SequencerChannels;
            var strings = seqChannels.Split(';');
            for(int i = 0; i < strings.Length; i++) {
                if(strings[i] != "")
                {
                    DataColumn col = new DataColumn();
                    col.ColumnName = strings[i];
                    // The column named exactly "Record data" holds a flag and every other channel
                    // holds a double, which is what LoadCSV and CellValidating expect.
                    if(col.ColumnName == "Record data")
                    {
                        col.DataType = typeof(bool);
                    } 
                    else
                    {
                        col.DataType = typeof(double);
                    }
                    dTable.Columns.Add(col);
                }
            }

           // The binding generates these columns, so sort mode can only be set after it. With
           // sorting off, the grid keeps the table's row order, which is the order the file is
           // written in.
           foreach(DataGridViewColumn col in this.channelGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Overrides the designer setting so the displayed column order stays equal to the
            // table's, which is the field order in saved and loaded files.
            this.channelGridView.AllowUserToOrderColumns = false;            

            this.channelGridView.Refresh();
        }
        public void Init()
        {
            LoadSequencer();
        }

        private void channelGridView_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo;
            hitTestInfo = channelGridView.HitTest(e.X, e.Y);
            // Only a right-click records the column; other buttons leave the last value in place.
            if (e.Button == MouseButtons.Right)
            {
                columnPosition = hitTestInfo.ColumnIndex;

            }
        }
        private void saveCsvFileButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "seq";
            dlg.Filter = "Sequencer files (*.seq)|*.seq|All files (*.*)|*.*";
            dlg.InitialDirectory = AppConfig.Main.Common.BaseDirectoryPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveCSV(dlg.FileName);
            }
        }

        /// <summary>
        /// Writes each row as one line, with fields in column order joined by ';'. Values are
        /// formatted by ToString in the current culture, so 1.5 may be written as "1,5"; LoadCSV
        /// turns that back into 1.5. Flags are written as "True"/"False", and DBNull as an empty
        /// field. FileMode.Create truncates an existing file. Errors are shown in a message box
        /// instead of being thrown.
        /// </summary>
        private void SaveCSV(string filename)
        {
            StreamWriter wrt = null;
            try
            {
                wrt = new StreamWriter(File.Open(filename, FileMode.Create));
                char seperator = ';';
                string wrtLine;
                foreach (DataRow dr in dTable.Rows)
                {
                    wrtLine = "";
                    for (int i = 0; i < dTable.Columns.Count; i++)
                    {
                        wrtLine += dr[i].ToString();
                        if (i != dTable.Columns.Count)
                        {
                            wrtLine += seperator.ToString();
                        }
                    }
                    wrt.WriteLine(wrtLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wrt?.Close();
            }
        }

        /// <summary>
        /// Only UnauthorizedAccessException maps to false. Where access control lists are not
        /// supported (Mono), the save itself reports a folder that cannot be written. Any other
        /// exception reaches the caller.
        /// </summary>
        private bool HasWriteAccessToFolder(string folderPath)
        {
            try
            {
                // Attempt to get a list of security permissions from the folder. 
                // This will raise an exception if the path is read only or do not have access to view the permissions. 
                Directory.GetAccessControl(folderPath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (PlatformNotSupportedException)
            {
                return true;
            }
        }

        public void SaveSequencer()
        {
            string dataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+"\\UnaVisionPlugins";
            // An empty table is not saved, so the previous default file is kept. The path is the
            // same backslash-joined file that LoadSequencer reads.
            if (dTable.Rows.Count > 0 && HasWriteAccessToFolder(dataPath)) 
            {
                SaveCSV(dataPath + "\\Sequencer.seq"); 
            }
        }

        public void LoadSequencer()
        {
            string dataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\UnaVisionPlugins\\Sequencer.seq";
            // A missing file is not an error; the table then keeps the rows it already has.
            if (File.Exists(dataPath))
            {
                LoadCSV(dataPath);
            }
        }

        private void loadTestFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "seq";
            dlg.Filter = "Sequencer files (*.seq)|*.seq|All files (*.*)|*.*";
            dlg.InitialDirectory = AppConfig.Main.Common.BaseDirectoryPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LoadCSV(dlg.FileName);
            }
        }

        private void LoadCSV(string filename)
        {
            // Parsing uses the "en" culture after every comma has been replaced by a dot, so both
            // "1,5" and "1.5" load as 1.5. NumberStyles.Number also allows a sign and surrounding
            // spaces.
            var enGB = new System.Globalization.CultureInfo("en");
            var style = System.Globalization.NumberStyles.Number;
            StreamReader rdr = null;
            try
            {
                rdr = new StreamReader(File.OpenRead(filename));
                // The grid is detached from the binding while rows are rebuilt and reattached
                // after the last line is read.
                this.channelGridView.DataSource = null;

                char seperator = ';';
                // Rows are cleared before reading, so a read that fails partway leaves only the
                // lines read so far.
                dTable.Rows.Clear();
                while (!rdr.EndOfStream)
                {
                    var values = rdr.ReadLine().Replace(',', '.').Split(seperator);
                        
                    // Each line adds one row. Fields beyond the column count are ignored and
                    // missing ones stay DBNull.
                    dTable.Rows.Add();
                    for (int i = 0; i < dTable.Columns.Count; i++)
                    {
                        if (i < dTable.Columns.Count && i < values.Count())
                        {
                            // With columns X, Y and "Record data", the line "1,5;abc;" splits into
                            // "1.5", "abc" and "". That gives X = 1.5, Y = 0 and Record data =
                            // true, since an unparsable flag defaults to true and an unparsable
                            // number to 0.
                            if (dTable.Columns[i].ColumnName == "Record data")
                            {
                                bool val;
                                if (bool.TryParse(values[i], out val)){
                                    dTable.Rows[dTable.Rows.Count - 1][i] = val;
                                }
                                else { 
                                    dTable.Rows[dTable.Rows.Count - 1][i] = true;
                                }
                            } else
                            {
                                double d;
                                if (double.TryParse(values[i], style, enGB, out d)) {
                                    dTable.Rows[dTable.Rows.Count - 1][i] = d;
                                }
                                else { 
                                    dTable.Rows[dTable.Rows.Count - 1][i] = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The reader is closed and the grid rebound after a failed load as well.
                rdr?.Close();
                this.channelGridView.DataSource = sBind;
                foreach (DataGridViewColumn col in this.channelGridView.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                this.channelGridView.Refresh();
            }
        }

        private void sequencerEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The configuration flag is updated before listeners are told, so a handler that reads
            // it sees the new state.
            AppConfig.Main.Common.SequencerBrakeModeEnabled = sequencerEnableCheckBox.Checked;
            if (onStatusChange != null)
            {
                SequencerEnableChangeEventArgs args = new SequencerEnableChangeEventArgs();
                args.sequencerEnabled = sequencerEnableCheckBox.Checked;
                onStatusChange(this, args);
            }

        }

        private void setDefaultButton_Click(object sender, EventArgs e)
        {
            // Writes the table to the file LoadSequencer reads, so it is the table loaded the next
            // time Init runs.
            SaveSequencer();
        }

        private void channelGridView_Scroll(object sender, ScrollEventArgs e)
        {
            int lastDisplayed = this.channelGridView.DisplayedRowCount(false) + this.channelGridView.FirstDisplayedScrollingRowIndex;
            int total = this.channelGridView.RowCount;
        }

        private void clearTableButton_Click(object sender, EventArgs e)
        {
            // The grid is detached from the binding while clearing and then rebound, which
            // regenerates its columns, so the sort mode is set again.
            this.channelGridView.DataSource = null;
            dTable.Rows.Clear();
            this.channelGridView.DataSource = sBind;
            foreach (DataGridViewColumn col in this.channelGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.channelGridView.Refresh();
        }

        private void interpolateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AppConfig.Main.Common.SequencerInterpolatePoints = interpolateCheckBox.Checked;
        }

        private void channelGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Row and column are shown counted from 1.
            MessageBox.Show("Data error in line number " + (e.RowIndex + 1).ToString() + " " + ("column number " + (e.ColumnIndex + 1).ToString()).ToString(), "Data error");
        }

        private void channelGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

        }

        private void channelGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The new-row placeholder is skipped so that leaving it unedited raises no message.
            if(channelGridView.Rows[e.RowIndex].IsNewRow) { return; } 
            double result;
            // The type check uses the cell's value type name, and the parse uses the current
            // culture, unlike LoadCSV. Setting Cancel keeps focus in the cell until a number is
            // entered.
            if (channelGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ValueType.Name == "Double" && !double.TryParse(e.FormattedValue.ToString(), out result))
            {
                MessageBox.Show("Data error in line number " + (e.RowIndex + 1).ToString() + " column number " + e.ColumnIndex.ToString(), "Data error");

                e.Cancel = true;
            }
            // A bound empty cell holds DBNull, whose text is empty, so a row's flag becomes true
            // once any of its cells is validated. This matches the default in LoadCSV.
            if (channelGridView.Rows[e.RowIndex].Cells["Record data"].Value.ToString().Equals(string.Empty))
            {
                channelGridView.Rows[e.RowIndex].Cells["Record data"].Value = true;
            }
        }

        private void channelGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            
        }

        #region Class Methods

        private void SequencerControl_Load(object sender, EventArgs e)
        {
            // Applies UI scaling on Load, after the designer layout and resources are already in
            // place.
            IxvaTor.Shared.Extension.FontService.applyUiScale(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components; child controls are disposed by
            // the base class through Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequencerControl));
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.clearTableButton = new System.Windows.Forms.Button();
            this.setDefaultButton = new System.Windows.Forms.Button();
            this.sequencerEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.interpolateCheckBox = new System.Windows.Forms.CheckBox();
            this.saveCsvFileButton = new System.Windows.Forms.Button();
            this.loadTestFileButton = new System.Windows.Forms.Button();
            this.channelGridView = new DataConnection.DoubleBufferedDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelGridView)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.clearTableButton);
            this.panel1.Controls.Add(this.setDefaultButton);
            this.panel1.Controls.Add(this.sequencerEnableCheckBox);
            this.panel1.Controls.Add(this.interpolateCheckBox);
            this.panel1.Controls.Add(this.saveCsvFileButton);
            this.panel1.Controls.Add(this.loadTestFileButton);
            this.panel1.Controls.Add(this.channelGridView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // clearTableButton
            // 
            resources.ApplyResources(this.clearTableButton, "clearTableButton");
            this.clearTableButton.Name = "clearTableButton";
            this.clearTableButton.UseVisualStyleBackColor = true;
            this.clearTableButton.Click += new System.EventHandler(this.clearTableButton_Click);
            // 
            // setDefaultButton
            // 
            resources.ApplyResources(this.setDefaultButton, "setDefaultButton");
            this.setDefaultButton.Name = "setDefaultButton";
            this.setDefaultButton.UseVisualStyleBackColor = true;
            this.setDefaultButton.Click += new System.EventHandler(this.setDefaultButton_Click);
            // 
            // sequencerEnableCheckBox
            // 
            resources.ApplyResources(this.sequencerEnableCheckBox, "sequencerEnableCheckBox");
            this.sequencerEnableCheckBox.Name = "sequencerEnableCheckBox";
            this.sequencerEnableCheckBox.UseVisualStyleBackColor = true;
            this.sequencerEnableCheckBox.CheckedChanged += new System.EventHandler(this.sequencerEnableCheckBox_CheckedChanged);
            // 
            // interpolateCheckBox
            // 
            resources.ApplyResources(this.interpolateCheckBox, "interpolateCheckBox");
            this.interpolateCheckBox.Name = "interpolateCheckBox";
            this.interpolateCheckBox.UseVisualStyleBackColor = true;
            this.interpolateCheckBox.CheckedChanged += new System.EventHandler(this.interpolateCheckBox_CheckedChanged);
            // 
            // saveCsvFileButton
            // 
            resources.ApplyResources(this.saveCsvFileButton, "saveCsvFileButton");
            this.saveCsvFileButton.Name = "saveCsvFileButton";
            this.saveCsvFileButton.UseVisualStyleBackColor = true;
            this.saveCsvFileButton.Click += new System.EventHandler(this.saveCsvFileButton_Click);
            // 
            // loadTestFileButton
            // 
            resources.ApplyResources(this.loadTestFileButton, "loadTestFileButton");
            this.loadTestFileButton.Name = "loadTestFileButton";
            this.loadTestFileButton.UseVisualStyleBackColor = true;
            this.loadTestFileButton.Click += new System.EventHandler(this.loadTestFileButton_Click);
            // 
            // channelGridView
            // 
            this.channelGridView.AllowDrop = true;
            this.channelGridView.AllowUserToOrderColumns = true;
            // Sized by the headers: under Mono, sizing a bound grid by all cells throws when its handle is created.
            this.channelGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.channelGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.channelGridView, "channelGridView");
            this.channelGridView.Name = "channelGridView";
            this.channelGridView.CellParsing += this.channelGridView_CellParsing;
            this.channelGridView.CellValidating += this.channelGridView_CellValidating;
            this.channelGridView.DataError += this.channelGridView_DataError;
            this.channelGridView.RowsAdded += this.channelGridView_RowsAdded;
            this.channelGridView.Scroll += this.channelGridView_Scroll;
            this.channelGridView.MouseDown += this.channelGridView_MouseDown;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // SequencerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "SequencerControl";
            this.Load += this.SequencerControl_Load;
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelGridView)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
