/*
 * Tab for sheathing nesting. It derives from TreeViewTabProviderBase rather than the
 * image-swapping base, so it has a tag and two captions but sets no images. The caller supplies
 * the localization keys and default texts for both captions.
 */
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using QuariNia.Wpf.Extensions.ObservableCollections;
using System.Text;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;


public class SheathingNestingConfigTab: TreeViewTabProviderBase
{

    public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault) 
    {
        // Fixed tag. It differs from the class name, which does not end in "Tab".
        TAG = "SheathingNestingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
    }


}
