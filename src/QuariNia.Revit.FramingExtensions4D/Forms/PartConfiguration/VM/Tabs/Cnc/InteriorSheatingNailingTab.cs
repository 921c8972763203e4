/*
 * Tab for interior sheathing nailing whose captions are chosen by the caller. The tab name and the
 * group box title are each looked up by a localization key, paired with the default text passed
 * in. It shares the CNC nailing image base with the exterior tab but has its own tag.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using System.Text;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{

    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {

        TAG = "InteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        // Both image values must be assigned before SetDefaultImages, which reads them.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();

    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
