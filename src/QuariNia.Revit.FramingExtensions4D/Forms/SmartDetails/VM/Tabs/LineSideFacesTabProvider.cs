/*
 * Configures a smart details tree tab for line-based side faces by giving the base tab a tag and a
 * tab image when it is built. The add, remove and can-add or can-remove delegates are passed
 * straight to the base class.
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

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is LineSideFacesTab, which drops the Provider suffix that the class name
            // carries.
            TAG = "LineSideFacesTab";
            // The resource file name goes through the localized name lookup before it is appended
            // to the pack path.
            TabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component" + $"\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png")}";
        }
    }
}
