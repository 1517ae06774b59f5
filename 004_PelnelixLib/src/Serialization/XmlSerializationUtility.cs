/*
 * Reads and writes objects of type T as XML with XmlSerializer, to and from files or strings.
 * Thanks to the new() constraint, the readers return a fresh T when the file is missing or the
 * string is null or empty. Serializer errors are not caught here and reach the caller. The
 * encoding overloads read the whole file into a string first, or write through an XmlTextWriter
 * that uses the given encoding.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Pelnelix.Lib.Serialization
{
    public static class XmlSerializationUtility
    {
        public static T Deserialize<T>(string fullFileName) where T:new()
        {
            T obj = default(T);
            if (System.IO.File.Exists(fullFileName))
            {
                // FileShare.Read lets other readers open the file while it is being read, but not
                // writers.
                using (var fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var serializer = new XmlSerializer(typeof (T));
                    obj = (T) serializer.Deserialize(fs);
                }
            } else obj = new T();
            return obj;
        }

        public static T Deserialize<T>(string fullFileName, System.Text.Encoding encoding) where T : new()
        {
            T obj = default(T);
            if (System.IO.File.Exists(fullFileName))
            {
                using (StringReader sr = new StringReader(System.IO.File.ReadAllText(fullFileName, encoding)))
                using (XmlTextReader reader = new XmlTextReader(sr))
                {
                    // With no resolver, the reader does not fetch external DTDs or entities that
                    // the XML refers to.
                    reader.XmlResolver = null;
                    var serializer = new XmlSerializer(typeof(T));
                    obj = (T)serializer.Deserialize(reader);
                }
            }
            else obj = new T();
            return obj;
        }

        public static void Serialize<T>(string fullFileName, T obj) where T : new()
        {
            // FileMode.Create truncates an existing file before writing.
            using (var fs = new FileStream(fullFileName, FileMode.Create, FileAccess.Write))
            {
                var serializer = new XmlSerializer(typeof (T));
                serializer.Serialize(fs, obj);
            }
        }

        public static void Serialize<T>(string fullFileName, System.Text.Encoding encoding, T obj) where T : new()
        {
            // The writer encodes the output with the given encoding and names it in the XML
            // declaration.
            using (var fs = new XmlTextWriter(fullFileName, encoding))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(fs, obj);
            }
        }

        public static T DeserializeFromString<T>(string strObj) where T : new()
        {
            T obj = default(T);
            if (!string.IsNullOrEmpty(strObj))
            {
                using (var fs = new StringReader(strObj))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    obj = (T)serializer.Deserialize(fs);
                }
            }
            else obj = new T();
            return obj;
        }

        public static string SerializeToString<T>(T obj) where T : new()
        {
            var x = new XmlSerializer(typeof(T));
            // StringWriter reports UTF-16, so the declaration in the returned string names utf-16
            // whatever encoding is used later.
            using (StringWriter textWriter = new StringWriter())
            {
                x.Serialize(textWriter, obj);
                return textWriter.ToString();
            }
        }
    }
}
