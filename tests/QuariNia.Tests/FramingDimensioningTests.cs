/*
 * Measures a stud whose location line runs from (2,1,0) to (2,1,8) and expects one dimension of
 * length 8. The dimension lands in the given view, or in the active view when none is given, and
 * takes the rule's dimension type; a null element yields null.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using QuariNia.ElementUtils;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using QuariNia.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace QuariNia.Tests
{
    public class FramingDimensioningTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with an empty document and ids
        /// restart at 1.
        /// </summary>
        private readonly Document _doc = new Document();
        private readonly DimensionType _type;
        private readonly UIDocument _uiDoc;
        private readonly Element _stud;

        public FramingDimensioningTests()
        {
            _type = _doc.Add(new DimensionType());
            _uiDoc = new UIDocument(_doc) { ActiveView = _doc.Add(new View()) };
            // Creation.Document.NewDimension sets Value to the distance between the first and last
            // reference, so if the measurer references both end points the length is sqrt(0² + 0²
            // + 8²) = 8.
            _stud = _doc.Add(new Element { Location = new LocationCurve(Line.CreateBound(new XYZ(2, 1, 0), new XYZ(2, 1, 8))) });
        }

        private SingleElementMeasurerGeneric Measurer(View view)
        {
            // The view argument may be null; the second test expects the measurer to fall back to
            // the document container's active view then.
            return new SingleElementMeasurerGeneric(new DocumentContainer(_uiDoc), new ElementMeasureRule(_type), new DimensionTypesRepository(_doc), view);
        }

        [Fact]
        public void MeasuresStudLengthInGivenViewWithRuleType()
        {
            View view = _doc.Add(new View());

            Dimension dimension = Measurer(view).Measure(_stud).Single();

            Assert.Equal(8, dimension.Value);
            Assert.Same(view, dimension.View);
            Assert.Same(_type, dimension.DimensionType);
        }

        [Fact]
        public void WithoutViewMeasuresInActiveView()
        {
            Assert.Same(_uiDoc.ActiveView, Measurer(null).Measure(_stud).Single().View);
        }

        [Fact]
        public void NullElementGivesNull()
        {
            // Measure returns null, not an empty sequence, when the element is null.
            Assert.Null(Measurer(_uiDoc.ActiveView).Measure(null));
        }
    }
}
