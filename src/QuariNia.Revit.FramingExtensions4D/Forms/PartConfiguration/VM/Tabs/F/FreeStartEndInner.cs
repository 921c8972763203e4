/*
 * Tab for the start-end connection of inner sheathing. It shares the connection tag with the other
 * connection tabs, and its images come from the inner start-end folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndInner : MouseMoveChangeImageTabBase
{

    public FreeStartEndInner()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"EndConnection\Start-End-Connection-Inner\";
        BaseImageName = "EndConnectionTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
