using QuariNia.Revit.FramingExtensions4D.Classes;
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

/// <summary>
/// Tab for the start-end connection of outer sheathing. It uses the shared connection tag, a
/// caption looked up by key alone, and the outer start-end image folder.
/// </summary>
public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{

    public FreeStartEndOuter()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"EndConnection\Start-End-Connection-Outer\";
        BaseImageName = "EndConnectionTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
