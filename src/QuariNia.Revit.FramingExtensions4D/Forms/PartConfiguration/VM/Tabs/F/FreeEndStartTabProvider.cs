/*
 * Sets up the free-end start tab. It shares the PartConnectionSettingsTab tag with the other
 * connection tabs, and its images come from the EndConnection\Free-End-Outer-Inner folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
/// <summary>
/// Free End Start Outter Inner
/// </summary>
public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
{

    public FreeEndStartTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionFreeEndStart");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"EndConnection\Free-End-Outer-Inner\";
        BaseImageName = "EndConnectionTree_Tab3";
        // Runs last because it needs the path and name above, and it yields that folder plus
        // EndConnectionTree_Tab3_2D.png.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
