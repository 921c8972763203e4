/*
 * Builds a tab for line-based top and bottom faces: the constructor forwards the four weak
 * delegates to the base class, then sets the tag and a localized tab image.
 * LineTopBottomBasedCopyTab points at the same image under a different tag.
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
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is the one value this class does not share with LineTopBottomBasedCopyTab.
            TAG = "LineTopBottomBasedTab";
            // The image name passes through LocalizedFileNameProvider before it is joined to the
            // Tabs resource folder in this assembly.
            TabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component" + $"\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png")}";
        }
    }
}
