/*
 * Holds the single T connection settings group of a sheathing configuration.
 */
namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

public class TConnectionSheathingSettings
{
    public object Settings { get; } = new object();

    public void InitDisplayAttributes()
    {
    }
}
