namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node and tab of the configuration trees, whatever the host.
        /// </summary>
        public static bool OPEN_ALL_TREE { get; set; }
    }
}
