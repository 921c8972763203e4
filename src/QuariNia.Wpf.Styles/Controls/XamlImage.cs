using System.Windows.Controls;

namespace QuariNia.Wpf.Styles.Controls
{
    /// <summary>
    /// An icon drawn in XAML: its look is the ControlTemplate set as its Template, e.g. the
    /// Icon_ArrowsLeft and Icon_ArrowsRight resources of ArrowIcons.xaml.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
