namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// End connection settings of a sheathing: start/end per sheathing side, free start and free end.
/// </summary>
public class FreeEndSheathingSettings
{
    public object StartEndConnectionInnerSheatingSettings { get; } = new object();

    public object StartEndConnectionOuterSheatingSettings { get; } = new object();

    public object FreeEndConnectionSheatingSettings { get; } = new object();

    public object FreeEndEndConnectionSheatingSettings { get; } = new object();

    public void InitDisplayAttributes()
    {
    }
}
