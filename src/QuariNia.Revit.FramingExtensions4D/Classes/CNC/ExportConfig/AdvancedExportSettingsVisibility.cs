namespace QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Handed to the tree nodes of the advanced export settings as their visibility settings.
    /// </summary>
    public class AdvancedExportSettingsVisibility
    {
    }
}
