namespace QuariNia.SplitExtentions
{
    /// <summary>
    /// How parts are split; a new instance holds the default settings.
    /// </summary>
    public class SplitSettings
    {
    }
}
