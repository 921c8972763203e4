/*
 * One trimming setting: its id and the sheathing layers it applies to, outer only by default.
 */
namespace QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }

        public UtilizedLayers ValidForLayers { get; set; } = new UtilizedLayers();
    }
}
