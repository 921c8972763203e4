/*
 * Tab for the outer sheathing of an outer L corner. It uses the shared connection tag, a caption
 * looked up by key alone, and the L outer-corner image folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{

    public LOuterCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"L\Outer-Corner-Outer-Sheating\";
        // Set before SetDefaultImages so the images come from this base name.
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
