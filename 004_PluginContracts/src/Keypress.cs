/*
 * Shows a small form that waits for one key press, passes that key to a callback supplied by the
 * caller, and then closes.
 */
using System;
using System.Windows.Forms;
using IxvaTor.Shared.Extension;

namespace PluginContracts
{
    public partial class Keypress : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private Action<Keys> key;

        public Keypress( Action<Keys> k )
        {
            InitializeComponent();
            key = k;
        }

        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            // Only key-down messages are handled, including system key-downs such as Alt
            // combinations; any other message falls through to the default processing.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                //Close and don't show a message.
                if (keyData == Keys.Escape)
                {
                    //Send delegate a message telling it nothing was pressed.
                    key( Keys.None );
                }
                else
                {
                    // keyData includes modifier flags, so Ctrl+S arrives as Keys.S combined with
                    // Keys.Control.
                    key( keyData );
                }
                Close();
                // Returning true marks the key as handled, so it is not processed any further.
                return true;
            }
            
            return base.ProcessCmdKey( ref msg, keyData );
        }

        private void Keypress_Load(object sender, EventArgs e)
        {
            this.applyUiScale();
        }
    }
}
