/*
 * Sets up the inner-sheathing tab of an L inner-corner connection. It uses the shared
 * PartConnectionSettingsTab tag and takes its images from the L\Inner-Corner-Inner-Sheating
 * folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the inner sheathing of an L inner-corner connection.
/// </summary>
public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{

    public LInnerCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"L\Inner-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab2";
        // Must follow the path and name assignments, and it yields that folder plus
        // LConnectionTree_Tab2_2D.png as the tab image.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
