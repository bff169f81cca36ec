using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// Writes an object as text: a type marked [XmlRoot] (an XML document model such as the iPoker
    /// hand) as XML, any other object as JSON. escapeString writes every non-ASCII character as an
    /// escape, so the text survives any encoding.
    /// </summary>
    public static class SerializationHelper
    {
        public static string SerializeObject<T>(this T value, bool escapeString = false)
        {
            if (typeof(T).IsDefined(typeof(XmlRootAttribute), false))
            {
                var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = escapeString ? Encoding.ASCII : Encoding.UTF8 };
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                using (var stream = new MemoryStream())
                {
                    using (var writer = XmlWriter.Create(stream, settings))
                        new XmlSerializer(typeof(T)).Serialize(writer, value, namespaces);
                    return settings.Encoding.GetString(stream.ToArray());
                }
            }

            return JsonConvert.SerializeObject(value, new JsonSerializerSettings
            {
                StringEscapeHandling = escapeString ? StringEscapeHandling.EscapeNonAscii : StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            });
        }
    }
}
