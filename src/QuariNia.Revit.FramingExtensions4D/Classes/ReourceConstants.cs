namespace QuariNia.Revit.FramingExtensions4D.Classes
{
    public static class ReourceConstants
    {
        /// <summary>
        /// Folder of the configuration tab images, ending in a separator.
        /// </summary>
        public const string ITEMPATCONSTS_TABS = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\";
    }
}
