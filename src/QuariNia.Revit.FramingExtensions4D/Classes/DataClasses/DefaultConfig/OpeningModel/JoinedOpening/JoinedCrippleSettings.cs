/*
 * Extends TopCrippleSettings with a start offset and a virtual-header placement flag, and can be
 * built from an existing TopCrippleSettings instance.
 */
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using QuariNia.Utilities;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;

public class JoinedCrippleSettings : TopCrippleSettings
{
    public double StartOffset { get; set; }
    public bool TopCripplesPlacingByVirtualHeader { get; set; }

    /// <summary>
    /// Parameterless constructor.
    /// </summary>
    public JoinedCrippleSettings()
    {
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    public JoinedCrippleSettings(TopCrippleSettings settings)
    {
        // This constructor does not set StartOffset or TopCripplesPlacingByVirtualHeader itself.
        ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
    }
}
