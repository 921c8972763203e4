/*
 * Builds at most one dimension per element: the curve's two end-point references are dimensioned
 * along a straight line between its end points, and the Dimensioner made in the constructor writes
 * it into the document with its own DimensionType.
 */
using QuariNia.Common.ValueProviders.Interfaces;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Measures an element along its location line, in the view passed, else the provider's view,
    /// else the active view; an element without a location curve gets no dimension.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private UIDocument _uiDoc;
        private IProvider<View> _viewProvider;

        /// <summary>
        /// Without a view provider, the view falls from the passed view straight to the active
        /// view.
        /// </summary>
        public ElementMeasurerGeneric(UIDocument uiDoc) : this(uiDoc, null)
        {
        }

        public ElementMeasurerGeneric(UIDocument uiDoc, IProvider<View> viewProvider)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
            Dimensioner = new Dimensioner(uiDoc.Document);
        }

        public Dimensioner Dimensioner { get; }

        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            // Stays empty for elements whose location is a point or absent.
            IList<Dimension> dimensions = new List<Dimension>();

            if (element.Location is LocationCurve locationCurve)
            {
                Curve curve = locationCurve.Curve;
                ReferenceArray references = new ReferenceArray();
                references.Append(curve.GetEndPointReference(0));
                references.Append(curve.GetEndPointReference(1));

                // A provider that returns null also falls through, e.g. with a null view and such
                // a provider, the active view is used.
                View measureView = view ?? _viewProvider?.Provide() ?? _uiDoc.ActiveView;
                // The line joins the end points, so for an arc it is the chord.
                dimensions.Add(Dimensioner.CreateDimension(measureView, Line.CreateBound(curve.GetEndPoint(0), curve.GetEndPoint(1)), references));
            }
            return dimensions;
        }
    }
}
