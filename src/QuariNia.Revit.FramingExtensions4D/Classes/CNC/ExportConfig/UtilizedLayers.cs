namespace QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The sheathing layers a setting applies to.
    /// </summary>
    public class UtilizedLayers
    {
        public bool InnerSheathing { get; set; }

        public bool OuterSheathing { get; set; } = true;

        public void InverseUtilizedLayers()
        {
            InnerSheathing = !InnerSheathing;
            OuterSheathing = !OuterSheathing;
        }
    }
}
