/*
 * Tab state for a configuration tree: IsVisible and TabInnerImage raise PropertyChanged through
 * OnPropertyChanged on each set, while TAG, the captions, Data and TabOutterImageVisible change
 * without notification.
 */
using System.ComponentModel;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a configuration tree node: its tag, captions, the settings it edits and its image.
    /// </summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
    {
        /// <summary>
        /// Tabs start visible, so TreeViewNodeProvider lists them until they are hidden.
        /// </summary>
        private bool _isVisible = true;
        private string _tabInnerImage;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupBoxDisplayName { get; set; }

        public object Data { get; set; }

        public bool TabOutterImageVisible { get; set; }

        public bool IsVisible
        {
            get => _isVisible;
            // Notifies even when the value is unchanged.
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set
            {
                _tabInnerImage = value;
                OnPropertyChanged(nameof(TabInnerImage));
            }
        }

        /// <summary>
        /// Subclasses call this to notify of their own properties; nothing happens while no handler
        /// is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
