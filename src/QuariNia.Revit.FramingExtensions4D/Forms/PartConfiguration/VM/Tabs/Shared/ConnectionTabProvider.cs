using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

/// <summary>
/// T connection tab of the sheathing tree, with the TAG of the other connection tabs.
/// </summary>
public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{

    public ConnectionTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionTConnection");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"T\";
        BaseImageName = "TConnectionTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
