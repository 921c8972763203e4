namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class Config
    {
        /// <summary>
        /// Kind of framing a configuration builds; picks the tree layout and the preview keys.
        /// </summary>
        public enum ConfigurationType
        {
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting,
            Nailer
        }
    }
}
