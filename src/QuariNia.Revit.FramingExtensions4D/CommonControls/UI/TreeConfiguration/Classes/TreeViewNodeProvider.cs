/*
 * A tree node holds two tab collections: TabsProvider, the full set given at construction, and
 * VerticalListViewItems, a filtered snapshot rebuilt by SetVerticalListViewItems. Only IsVisible
 * raises PropertyChanged; the other settable properties change without notification, so bindings
 * to them do not refresh on their own.
 */
using System.ComponentModel;
using System.Linq;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using QuariNia.Wpf.Extensions.ObservableCollections;

namespace QuariNia.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a configuration tree with its tabs. The vertical menu lists the tabs that were
    /// visible when SetVerticalListViewItems last ran.
    /// </summary>
    public class TreeViewNodeProvider : INotifyPropertyChanged
    {
        private bool _isVisible = true;

        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string DisplayName { get; }

        public string TAG { get; }

        public string ImageResourceName { get; set; }

        public object Data { get; set; }

        public object VisibilitySettings { get; set; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        /// <summary>
        /// Starts empty, so it shows no tabs until SetVerticalListViewItems runs.
        /// </summary>
        public ObservableCollectionEx<ITreeViewTabProvider> VerticalListViewItems { get; } = new ObservableCollectionEx<ITreeViewTabProvider>();

        public bool IsVisible
        {
            get => _isVisible;
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set
            {
                _isVisible = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVisible)));
            }
        }

        public void SetVerticalListViewItems()
        {
            // Clearing first keeps repeated calls from listing a tab twice; a tab hidden later
            // stays listed until the next call.
            VerticalListViewItems.Clear();
            foreach (var tab in TabsProvider.Where(x => x.IsVisible))
            {
                VerticalListViewItems.Add(tab);
            }
        }
    }
}
