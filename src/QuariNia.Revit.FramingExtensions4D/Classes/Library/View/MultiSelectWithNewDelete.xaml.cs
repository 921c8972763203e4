/*
 * Code-behind for a WPF user control with no logic of its own.
 */
using System.Windows.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Loads the control's XAML layout.
            InitializeComponent();
        }
    }
}
