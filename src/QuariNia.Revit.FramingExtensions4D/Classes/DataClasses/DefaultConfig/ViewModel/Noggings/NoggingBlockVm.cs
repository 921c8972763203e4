using QuariNia.Revit.FramingExtensions4D.Classes.Mark;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One nogging block row; Index counts the blocks from zero.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; } = StudType.NoggingStud;
        public int Index { get; set; }

        /// <summary>
        /// The block's number as shown after its name, " 1" for the first block.
        /// </summary>
        public string GetIndexString()
        {
            return " " + (Index + 1);
        }
    }
}
