/*
 * Code-behind for a WPF user control that adds nothing beyond what its XAML markup declares.
 */
using System.Windows.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
