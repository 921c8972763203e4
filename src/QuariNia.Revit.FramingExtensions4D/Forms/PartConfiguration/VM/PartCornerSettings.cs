namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// L or V connection settings of a part: one group for the outer corner, one for the inner.
/// </summary>
public class PartCornerSettings
{
    public object OuterCorner { get; } = new object();

    public object InnerCorner { get; } = new object();
}
