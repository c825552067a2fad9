using System.Windows.Forms;

namespace SequencerPluginContracts
{
    /// <summary>
    /// What a sequencer plug-in asks of the host's logging.
    /// </summary>
    public enum LoggingCommand
    {
        StartLogging,
        StopLoggingOnDataSaveOn,
        StopLoggingOnDataSaveOff
    }

    /// <summary>
    /// A sequencer plug-in: the host shows its tab, hands it the shared Start/Stop and Restart
    /// buttons and status label, and follows its status and logging events.
    /// </summary>
    public interface ISequencerIOProvider
    {
        string sequencerName { get; }
        string pluginDescription { get; }
        string version { get; }
        TabPage sequencerTabPage { get; }
        bool sequencerEnabled { get; set; }
        void initSequencerConnection(Button startStopButton, Button restartButton, Label statusLabel);

        event SequencerOnOffEventHandler onStatusChange;
        event LogDataOnOffEventHandler onLogDataChange;
    }

    public delegate void SequencerOnOffEventHandler(
        object source,
        SequencerEnableChangeEventArgs e
    );

    public delegate void LogDataOnOffEventHandler(
        object source,
        LogDataOnOffEventArgs e
    );
}
