/*
 * Builds the common measure rule settings view and lets the user reorder the OrderedMeasureDetails
 * list by drag and drop.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleCommonSettingsView
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // Drag and drop functionality for orders.
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            // Both calls need InitializeComponent to run first, because it creates
            // OrderedMeasureDetails.
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
