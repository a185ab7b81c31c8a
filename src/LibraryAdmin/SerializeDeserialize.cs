/*
 * Extension helpers that write any object to an XML file with XmlSerializer and read it back. The
 * type argument selects the serializer, so reading must name the type that was written.
 */
using System.IO;
using System.Xml.Serialization;

namespace LibraryAdmin
{
    static class SerializeDeserialize
    {
        /// <summary>
        /// A StreamWriter opened on a path overwrites an existing file.
        /// </summary>
        public static void SerializeObjectToXML<T>(this T item, string filePath)
        {
            var xml = new XmlSerializer(typeof(T));
            using (var fs = new StreamWriter(filePath))
            {
                xml.Serialize(fs, item);
            }
        }

        public static T DeserializeObjectFromXML<T>(string filePath)
        {
            var xml = new XmlSerializer(typeof(T));
            using (var fs = File.OpenRead(filePath))
            {
                return (T)xml.Deserialize(fs);
            }
        }
    }
}
