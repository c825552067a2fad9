/*
 * Base for self-serializing types: Deserialize parses the text with makeDeserialize, then hands
 * the result to onDeserialize, and drops any exception from either step unless rethrow is set.
 */
namespace IxvaTor.Shared.IO.Serialization
{
    using System;
    
    public abstract class Serializable<T> : ISerializable
    {
        public abstract string Serialize();

        public void Deserialize(string data, bool rethrow = false)
        {
            try
            {
                var obj = this.makeDeserialize(data);
                this.onDeserialize(obj);
            }
            catch
            {
                if (rethrow) { throw; }
            }
        }

        protected abstract T makeDeserialize(string data);

        protected abstract void onDeserialize(T result);
    }
}
