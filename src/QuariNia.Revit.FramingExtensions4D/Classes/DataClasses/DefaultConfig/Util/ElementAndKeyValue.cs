/*
 * Pairs a Revit element with a KeyValue object from ElementExtentions.StorageClasses in one holder
 * whose public fields stay writable.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public ElementExtentions.StorageClasses.KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, without null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, ElementExtentions.StorageClasses.KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
