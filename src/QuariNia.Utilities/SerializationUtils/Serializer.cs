using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuariNia.Utilities.SerializationUtils;

public static class Serializer
{
    public static void SerializeXml(object obj, string path)
    {
        var serializer = new XmlSerializer(obj.GetType());
        using (var stream = new FileStream(path, FileMode.Create))
        {
            serializer.Serialize(stream, obj);
        }
    }

    /// <summary>
    /// With catchExceptions a failed read gives null; with useCanDeserializeToCheck a file whose
    /// root element does not fit the type gives null.
    /// </summary>
    public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
    {
        try
        {
            var serializer = new XmlSerializer(type);
            using (var reader = XmlReader.Create(path))
            {
                if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                {
                    return null;
                }
                return serializer.Deserialize(reader);
            }
        }
        catch when (catchExceptions)
        {
            return null;
        }
    }
}
