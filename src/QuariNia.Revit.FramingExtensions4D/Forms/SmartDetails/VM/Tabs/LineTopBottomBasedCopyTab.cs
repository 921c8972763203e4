/*
 * Builds a tab for line-based top and bottom faces by assigning a tag and an image, with all four
 * weak delegates passed to the base constructor. The image is the same one LineTopBottomBasedTab
 * uses, so only the tag tells the two tab types apart.
 */
using Ac.Mui;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Repository;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using QuariNia.Wpf.Extensions;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Dynamic;
using System.Windows.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedCopyTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // This tag differs from the one LineTopBottomBasedTab sets. It is the only value that
            // separates the two otherwise identical tab types.
            TAG = "LineTopBottomBasedCopyTab";
            // Uses the same localized top/bottom image as LineTopBottomBasedTab.
            TabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component" + $"\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png")}";
        }
    }
}
