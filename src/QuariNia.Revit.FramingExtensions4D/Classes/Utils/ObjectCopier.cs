/*
 * Copies objects by writing them to an in-memory XML stream and reading them back with the same
 * serializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ObjectCopier
    {
        /// <summary>
        /// Deep copy through XML serialization: only public read/write members are copied.
        /// </summary>
        public static T CloneXML<T>(T source)
        {
            // A null source returns default(T) without serializing.
            if (source == null)
            {
                return default(T);
            }

            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, source);
                // Rewinds the stream; without this, Deserialize would start reading at the end of
                // the written data.
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
