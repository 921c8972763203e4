/*
 * Looks up a dimension type by id in one document; an id whose element is missing or is not a
 * DimensionType gives null.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingDimensioning.DataAccess.Repositories
{
    public class DimensionTypesRepository
    {
        private readonly Document _doc;

        public DimensionTypesRepository(Document doc)
        {
            _doc = doc;
        }

        public DimensionType GetDimensionType(ElementId id)
        {
            return _doc.GetElement(id) as DimensionType;
        }
    }
}
