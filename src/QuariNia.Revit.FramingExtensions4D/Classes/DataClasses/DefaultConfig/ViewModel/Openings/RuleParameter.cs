/*
 * Holds one rule value untyped; readers must cast ValueObject.
 */
namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    public class RuleParameter
    {
        public object ValueObject { get; set; }
    }
}
