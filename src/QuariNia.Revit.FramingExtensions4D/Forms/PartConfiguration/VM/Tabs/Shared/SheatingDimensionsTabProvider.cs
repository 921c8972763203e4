/*
 * Sets up the sheathing dimensions tab, whose tag SheatingDimensionsTab differs from the
 * connection tabs' tag. Its images come from the SheatingDimensions folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

/// <summary>
/// Sheathing dimensions tab, for both sheathing sides.
/// </summary>
public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{

    public SheatingDimensionsTabProvider()
    {
        TAG = "SheatingDimensionsTab";
        DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"SheatingDimensions\";
        BaseImageName = "SheathingDimensionsTree_Tab1";
        // Needs the path and name set above, and it yields
        // SheatingDimensions\SheathingDimensionsTree_Tab1_2D.png as the tab image.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
