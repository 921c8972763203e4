using System.Windows;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;

namespace QuariNia.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Shows the nodes of a configuration tree and, in tc, the tabs of the selected node.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow(TreeWindowVM viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        /// <summary>
        /// The selected node.
        /// </summary>
        public object NodeData => tree.SelectedItem;

        private void OnSelectedNodeChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            tc.ItemsSource = (NodeData as TreeViewNodeProvider)?.TabsProvider;
            tc.SelectedIndex = 0;
        }
    }
}
