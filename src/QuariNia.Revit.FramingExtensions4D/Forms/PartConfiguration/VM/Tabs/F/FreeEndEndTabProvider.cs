/*
 * Tab for the free end-end connection of sheathing, with images from that case's end-connection
 * folder. Its tag is shared with the other connection tabs. The caption is looked up by key alone,
 * with no fallback text.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
/// <summary>
/// Free End End Outter Inner
/// </summary>
public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{

    public FreeEndEndTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
        // The folder is specific to this connection case.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"EndConnection\Free-End-End-Outer-Inner\";
        BaseImageName = "EndConnectionTree_Tab4";
        SetDefaultImages();

    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
