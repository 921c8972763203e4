/*
 * Outer variant of the division profile tab. It shares its tag with the inner variant and takes
 * the outer caption and the Tab2 sheathing layout image.
 */
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
{

    public DivisionProfileOuterTabProvider()
    {
        TAG = "DivisionProfileTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"SheathingLayout\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
