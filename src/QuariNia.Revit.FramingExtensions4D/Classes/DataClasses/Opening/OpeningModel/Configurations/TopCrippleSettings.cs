namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// How cripple studs are placed above an opening's header.
    /// </summary>
    public class TopCrippleSettings
    {
    }
}
