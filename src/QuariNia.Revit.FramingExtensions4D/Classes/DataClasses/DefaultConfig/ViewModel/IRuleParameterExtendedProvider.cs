using QuariNia.Revit.FramingExtensions4D.Classes.Mark;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// One parameter row of a configuration tab.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string DisplayName { get; set; }
        string GroupName { get; }
        StudType StudsType { get; }
    }
}
