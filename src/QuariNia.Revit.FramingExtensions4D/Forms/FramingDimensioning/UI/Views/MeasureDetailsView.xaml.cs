/*
 * Creates the measure details view from its XAML through InitializeComponent and adds no behaviour
 * of its own.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsView
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
