/*
 * Sets up the outer-sheathing tab of an L inner-corner connection. It uses the shared
 * PartConnectionSettingsTab tag and takes its images from the L\Inner-Corner-Outer-Sheating
 * folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the outer sheathing of an L inner-corner connection.
/// </summary>
public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{

    public LInnerCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"L\Inner-Corner-Outer-Sheating\";
        BaseImageName = "LConnectionTree_Tab4";
        // Must follow the path and name assignments, and it yields that folder plus
        // LConnectionTree_Tab4_2D.png as the tab image.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
