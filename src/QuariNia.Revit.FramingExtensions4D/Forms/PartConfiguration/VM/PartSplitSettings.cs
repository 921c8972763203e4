using QuariNia.SplitExtentions;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// SplitS is null until split settings are given.
/// </summary>
public class PartSplitSettings
{
    public SplitSettings SplitS { get; set; }
}
