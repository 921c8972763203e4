using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

/// <summary>
/// Split settings tab of the part layout node. It shows the layout images.
/// </summary>
public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{

    public SplitSettingsTabProvider()
    {
        TAG = "SplitSettingsTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSplitSettings", "Split Settings");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"SheathingLayout\";
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(PartConfigurationVM settings)
    {
    }
}
