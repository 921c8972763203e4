namespace QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Advanced CNC export configuration, passed to the CNC tabs when their images refresh.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
