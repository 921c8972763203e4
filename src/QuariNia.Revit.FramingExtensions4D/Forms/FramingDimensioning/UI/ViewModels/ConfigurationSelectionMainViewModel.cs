/*
 * Adds no members; property-change notification and Close requests both come from
 * ViewModelBaseForDetails.
 */
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
