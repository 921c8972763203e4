/*
 * WPF user control whose constructor only loads the paired XAML layout, adding no code-side
 * behavior.
 */
using System.Windows.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Builds the declared element tree.
            InitializeComponent();
        }
    }
}
