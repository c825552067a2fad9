/*
 * Wraps an AppConfigData and exposes its persistent data paths, reading and writing
 * mData.Persistent on each access.
 */
namespace IxvaTor.Shared.Config.Data
{
    public sealed class PersistentAppConfigData
    {
        private readonly AppConfigData mData;

        public PersistentAppConfigData(AppConfigData data)
        {
            mData = data;
        }

        public string DefaultApplicationDataPath => mData.Persistent.DefaultApplicationDataPath;

        public string ApplicationPath
        {
            get => mData.Persistent.ApplicationDataPath;
            set => mData.Persistent.ApplicationDataPath = value;
        }
    }
}
