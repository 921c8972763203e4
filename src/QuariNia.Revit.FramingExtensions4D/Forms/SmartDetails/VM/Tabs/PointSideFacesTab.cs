/*
 * Builds a tab that forwards the same four weak delegates to MouseMoveChangeImageTabBase, keeping
 * no reference of its own, and points its inner image at a side-faces picture whose file name is
 * localized.
 */
using System.Runtime.InteropServices;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
  public class PointSideFacesTab : MouseMoveChangeImageTabBase
  {
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
      : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
      TAG = "PointSideFacesTab";
      // The pack URI prefix is constant; LocalizedFileNameProvider is applied to the file name
      // alone, and its result is appended after the trailing backslash.
      TabInnerImage = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
    }
  }
}
