/*
 * Base class for the request messages. ToXML serializes the runtime type to XML text, so a
 * subclass's own attributes apply, and Deserialize reads XML text back into a chosen class.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuareVex.Net
{
    public abstract class SerializableClass
    {
        public string ToXML()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, settings);
            // Mapping the empty prefix to the empty namespace stops the serializer from adding
            // xmlns:xsi and xmlns:xsd to the root.
            XmlSerializerNamespaces x = new XmlSerializerNamespaces();
            x.Add("", "");
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            // The writer is flushed so the stream holds the whole text before it is read back.
            serializer.Serialize(writer, this, x);
            writer.Flush();
            stream.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            // Byte-order-mark detection drops the UTF-8 preamble the writer emits, so the string
            // starts at the root tag.
            StreamReader reader = new StreamReader(stream);
            string data = reader.ReadToEnd();
            return data;
        }

        /// <summary>
        /// The root element must match T's XmlRoot name, such as message, or the serializer throws
        /// InvalidOperationException.
        /// </summary>
        public static T Deserialize<T>(string xml) where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringReader stream = new StringReader(xml);
            var result = serializer.Deserialize(stream);
            return (T)result;
        }
    }
}
