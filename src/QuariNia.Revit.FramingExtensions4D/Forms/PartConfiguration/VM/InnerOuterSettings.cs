namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Sheathing settings with one group for the inner sheathing and one for the outer.
/// </summary>
public class InnerOuterSettings
{
    public object InnerSheathing { get; } = new object();

    public object OuterSheathing { get; } = new object();

    public void InitDisplayAttributes(bool value = false)
    {
    }
}
