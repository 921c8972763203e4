/*
 * Measures one Revit element by building a fresh generic element measurer on each call, giving it
 * the dimension type that the repository returns for the rule's dimension type id, and returning
 * the dimensions it creates. When a view was supplied, it goes to the measurer wrapped in a
 * provider and also to the measure call.
 */
using QuariNia.ElementUtils;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using QuariNia.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
    {
        private DocumentContainer _docH;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;
        private View _view;

        public SingleElementMeasurerGeneric(DocumentContainer docH, ElementMeasureRule rule, DimensionTypesRepository dimensionTypeProvider, View view)
        {
            _docH = docH;
            _measurementRule = rule;
            _dimensionTypeProvider = dimensionTypeProvider;
            _view = view;
        }

        public IEnumerable<Dimension> Measure(Element item)
        {
            // Stays null when item is null, so callers get null rather than an empty sequence.
            IList<Dimension> dimensionsCreated = null;

            if (item != null)
            {
                ElementMeasurerGeneric elementMeasurer = null;
                // Without a view the measurer is built from the UI document alone, and a null view
                // still reaches MeasureElement below.
                if (_view != null)
                {
                    elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc, new QuariNia.Common.ValueProviders.Implementations.QuickProvider<View>(_view));
                }
                else
                {
                    elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc);
                }

                // Assigned before MeasureElement runs, because each call builds a new measurer.
                elementMeasurer.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);

                dimensionsCreated = elementMeasurer.MeasureElement(item, _measurementRule, _view);
            }
            return dimensionsCreated;
        }
    }
}
