namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// L or V connection settings of a sheathing: each corner has a group per sheathing side.
/// </summary>
public class CornerSheathingSettings
{
    public object OuterCornerInnerSheatingSettings { get; } = new object();

    public object OuterCornerOuterSheatingSettings { get; } = new object();

    public object InnerCornerOuterSheatingSettings { get; } = new object();

    public object InnerCornerInnerSheatingSettings { get; } = new object();

    public void InitDisplayAttributes(bool value)
    {
    }
}
