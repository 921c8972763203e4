/*
 * Sets up a tab that hands its add and remove actions and its can-add and can-remove checks
 * unchanged to MouseMoveChangeImageTabBase, then sets the tab's TAG and inner image.
 */
using System.Runtime.InteropServices;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
  public class PointEndFacesTab : MouseMoveChangeImageTabBase
  {
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
      : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
      TAG = "PointEndFacesTab";
      // WPF pack URI into this assembly's Tabs image resources; only the file name passes through
      // LocalizedFileNameProvider, so the folder part stays fixed whatever name comes back.
      TabInnerImage = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
    }
  }
}
