namespace QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of a configuration tree node.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        bool IsVisible { get; }
    }
}
