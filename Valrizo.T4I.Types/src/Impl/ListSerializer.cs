/*
 * Round-trips a List<T> through plain text: Serialize writes it as XML with XmlSerializer and
 * Base64-encodes the UTF-8 bytes, and Deserialize reverses those steps. The Try variants wrap each
 * direction and turn any exception into false with a null out value, so a list can be stored in a
 * string and read back without error handling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Valrizo.T4I.Types.Impl
{
    public class ListSerializer
    {
        public static bool TrySerialize<T>(List<T> list, out string base64)
        {
            try
            {
                base64 = Serialize(list);
                // An empty result also counts as failure, the same as an exception.
                return !string.IsNullOrEmpty(base64);
            }
            catch
            {
                base64 = null;
                return false;
            }
        }

        public static string Serialize<T>(List<T> list)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            TextWriter writer = new StringWriter();
            serializer.Serialize(writer, list);
            var serializedXml = writer.ToString();
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(serializedXml));
        }

        public static bool TryDeserialize<T>(string base64, out List<T> list)
        {
            try
            {
                list = Deserialize<T>(base64);
                // Deserialize returns null for empty input or unreadable XML, and that null is
                // reported here as false.
                return list != null;
            }
            catch
            {
                list = null;
                return false;
            }
        }

        public static List<T> Deserialize<T>(string base64)
        {
            // Null or empty input yields null instead of an exception.
            if (string.IsNullOrEmpty(base64)) return null;

            // Input that is not valid Base64 throws here, outside the inner try, so only
            // TryDeserialize catches it.
            var stringBytes = Convert.FromBase64String(base64);
            var serializedXml = Encoding.UTF8.GetString(stringBytes);

            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            StringReader reader = new StringReader(serializedXml);
            try
            {
                // Malformed XML, or XML whose root is some other type, gives null instead of
                // throwing.
                return serializer.Deserialize(reader) as List<T>;
            }
            catch
            {
                return null;
            }
        }
    }
}
