/*
 * Sets up the inner-sheathing tab of an L outer-corner connection. It uses the shared
 * PartConnectionSettingsTab tag and takes its images from the L\Outer-Corner-Inner-Sheating
 * folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the inner sheathing of an L outer-corner connection.
/// </summary>
public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
{

    public LOutterCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"L\Outer-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab1";
        // Must follow the path and name assignments, and it yields that folder plus
        // LConnectionTree_Tab1_2D.png as the tab image.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
