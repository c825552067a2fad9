/*
 * Contract for objects that save themselves to, and load themselves from, a string.
 */
namespace IxvaTor.Shared.IO.Serialization
{
    public interface ISerializable
    {
        string Serialize();

        void Deserialize(string data, bool rethrow = false);
    }
}
