namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Names double as image folder names.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
