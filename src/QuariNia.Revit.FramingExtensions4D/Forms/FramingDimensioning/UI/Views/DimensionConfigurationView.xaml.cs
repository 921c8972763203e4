/*
 * Creates the dimension configuration view from its XAML through InitializeComponent and adds no
 * behaviour of its own in code.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationView
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
