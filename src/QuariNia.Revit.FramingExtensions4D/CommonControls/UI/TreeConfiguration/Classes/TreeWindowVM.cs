using QuariNia.Wpf.Extensions.ObservableCollections;

namespace QuariNia.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// View model of a configuration tree window: the configuration edited and the nodes shown
    /// for it.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object configuration)
        {
            Configuration = configuration;
        }

        public object Configuration { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
