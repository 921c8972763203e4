namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    /// <summary>
    /// Elements of the document the smart details offer, by category.
    /// </summary>
    public static class SmartDetailsCacheController
    {
    }
}
