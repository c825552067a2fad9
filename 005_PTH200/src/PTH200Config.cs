/*
 * Shows four caption-and-value rows in a two-column grid. The value labels are public, so the
 * owning code writes their Text, and the form grows and shrinks to fit them.
 */
using System.Windows.Forms;

namespace PTH200
{
    /// <summary>
    /// The PTH200 dialog: the last reading and the folder of the sensor tool.
    /// </summary>
    public class PTH200Config : Form
    {
        /// <summary>
        /// AutoSize lets a long value widen its column and the form with it.
        /// </summary>
        public Label temperatureLabel = new Label { AutoSize = true };
        public Label pressureLabel = new Label { AutoSize = true };
        public Label humidityLabel = new Label { AutoSize = true };
        public Label installFolderLabel = new Label { AutoSize = true };

        public PTH200Config()
        {
            Text = "PTH200 Environmental Sensors";
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            addRow(layout, "Temperature", temperatureLabel);
            addRow(layout, "Pressure", pressureLabel);
            addRow(layout, "Humidity", humidityLabel);
            addRow(layout, "Install folder", installFolderLabel);
            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Puts the caption in the left column and the value in the right one, one row for each
        /// call.
        /// </summary>
        private static void addRow(TableLayoutPanel layout, string caption, Label value)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(value);
        }
    }
}
