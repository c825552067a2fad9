using System.Collections.Generic;

namespace IxvaTor.Shared.Config
{
    /// <summary>
    /// Supplied by the host application: brings the values read for one section up to date.
    /// </summary>
    public interface IConfigMigration
    {
        void Migrate(string section, IDictionary<string, object> values);
    }
}
