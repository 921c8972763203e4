/*
 * Declares an ObservableCollection subclass that adds no members.
 */
using System.Collections.ObjectModel;

namespace QuariNia.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
