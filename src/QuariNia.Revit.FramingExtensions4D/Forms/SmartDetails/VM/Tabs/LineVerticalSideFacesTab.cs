/*
 * Builds a tab for line-based vertical side faces: the constructor hands the add and remove
 * delegates to the base class, then fixes the tag and the localized tab image. The class holds no
 * other members or state.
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
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        public LineVerticalSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag string is the same as the class name.
            TAG = "LineVerticalSideFacesTab";
            // Unlike the other line-based images, this resource name has no Tree segment, so the
            // exact spelling matters when the resource is renamed.
            TabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component" + $"\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png")}";
        }
    }
}
