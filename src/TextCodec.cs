/*
 * Converts between strings and UTF-8 bytes and round-trips objects through in-memory XML
 * serialization, catching any exception and returning null or default instead.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public class TextCodec
{

    public static byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;

    }

    public static string ByteArrayToUTF8String(byte[] ida)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        string strData = encoding.GetString(ida);
        return strData;
    }

    public static byte[] SerializeObject<T>(T item)
    {
        try
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer ser = new XmlSerializer(typeof(T));
            XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
            ser.Serialize(writer, item);
            ms = (MemoryStream)writer.BaseStream;
            return ms.ToArray();
        }
        catch
        {
            // A null result means serialization failed, so callers must check for it.
            return null;
        }
    }

    public static T DeserializeObject<T>(byte[] pXmlByteArray)
    {
        try
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));
            MemoryStream ms = new MemoryStream(pXmlByteArray);
            XmlReaderSettings settings = new XmlReaderSettings();
            // A null resolver keeps the reader from fetching external entities or DTDs referenced
            // by the input.
            settings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(ms, settings);
            return (T)ser.Deserialize(reader);
        }
        catch
        {
            // This is null for reference types and zero for value types, so a failure looks the
            // same as an empty result.
            return default(T);
        }
    }
}
