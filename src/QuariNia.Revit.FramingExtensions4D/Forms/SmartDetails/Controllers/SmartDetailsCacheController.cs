using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using QuariNia.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    public static class SmartDetailsCacheController
    {
        /// <summary>
        /// All element types (or, with elementTypes false, all instances) of the document in the
        /// given categories, category by category.
        /// </summary>
        public static IEnumerable<ElementAndIdAndName> GetNonFilteredElementsByCategory(Document doc, IEnumerable<BuiltInCategory> categories, bool elementTypes)
        {
            var result = new List<ElementAndIdAndName>();
            foreach (var category in categories)
            {
                var collector = new FilteredElementCollector(doc).OfCategory(category);
                collector = elementTypes ? collector.WhereElementIsElementType() : collector.WhereElementIsNotElementType();
                result.AddRange(collector.Select(e => new ElementAndIdAndName(e, e.Id, e.Name)));
            }

            return result;
        }
    }
}
