using System.Collections.Generic;

namespace QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The sheathing trimming settings of the CNC export, one item per tab.
    /// </summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; } = new List<SheetingTrimmingConfig>();
    }
}
