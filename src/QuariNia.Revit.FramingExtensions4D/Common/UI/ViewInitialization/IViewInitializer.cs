using System.Windows;

namespace QuariNia.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a view once its XAML is loaded and before its DataContext is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
