/*
 * XML helpers over XmlSerializer that turn failures into a default value or the text written so
 * far instead of exceptions, unless rethrow is set when writing.
 */
namespace IxvaTor.Shared.IO.Serialization.Xml
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public static class XmlSerialization
    {
        /// <summary>
        /// Returns defaultValue for blank input, for XML whose root element does not match what T
        /// expects, and for any parse error.
        /// </summary>
        public static T Deserialize<T>(string data, T defaultValue = default(T))
        {
            try
            {
                if (string.IsNullOrWhiteSpace(data))
                {
                    return defaultValue;
                }

                var serializer = new XmlSerializer(typeof(T));
                using (var reader = new StringReader(data))
                using (var xmlReader = XmlReader.Create(reader))
                {
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        return (T)serializer.Deserialize(xmlReader);
                    }
                    return defaultValue;
                }
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// On a swallowed failure, returns whatever was written before it, possibly empty or
        /// partial; the XML declaration names utf-16, the encoding of StringWriter.
        /// </summary>
        public static string Serialize<T>(T obj, bool rethrow = false)
        {
            var xmlBuilder = new StringBuilder();
            try
            {
                var serializer = new XmlSerializer(typeof(T));

                using (var writer = new StringWriter(xmlBuilder))
                {
                    serializer.Serialize(writer, obj);
                    writer.Flush();
                }
            }
            catch
            {
                if (rethrow) { throw; }
            }

            return xmlBuilder.ToString();
        }
    }
}
