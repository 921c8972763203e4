namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    /// <summary>
    /// The categories whose family types a detail can be; see SmartDetailsModelExtensions.
    /// </summary>
    public enum SelectCategory
    {
        DuctFittings,
        PipeFittings,
        FabricationDuctwork
    }
}
