namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// End connection settings of a part: start/end, free start and free end.
/// </summary>
public class PartFreeEndSettings
{
    public object StartEndConnectionSheatingSettings { get; } = new object();

    public object FreeEndConnectionSheatingSettings { get; } = new object();

    public object FreeEndEndConnectionSheatingSettings { get; } = new object();
}
