/*
 * Sets up a smart details tree tab that differs from its base only in the tag and tab image it
 * assigns during construction. The four weak delegates for adding and removing tabs go unchanged
 * to the base constructor.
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
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag string matches the class name exactly.
            TAG = "LineEndFacesTab";
            // The image URI joins the assembly's pack prefix to a Tabs resource path. The file
            // name is first passed through LocalizedFileNameProvider.GetLocalizedFileName.
            TabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component" + $"\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png")}";
        }
    }
}
