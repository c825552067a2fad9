using System.Collections.Generic;

namespace IxvaTor.Shared.Config.Data.Reader
{
    /// <summary>
    /// The values of one section as read from a source, with the defaults registered for it.
    /// Names are matched without regard to case.
    /// </summary>
    public interface IConfigReader
    {
        string Section { get; }

        /// <summary>
        /// The names that have a value read from the source or set since.
        /// </summary>
        IEnumerable<string> Keys { get; }

        void SetDefaultValue(string name, object value);

        object GetDefaultValue(string name);

        bool HasValue(string name);

        /// <summary>
        /// The read or set value, else the default, else null.
        /// </summary>
        object GetValue(string name);

        void SetValue(string name, object value);

        void OnMigrate(IConfigMigration migration);
    }
}
