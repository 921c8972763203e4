/*
 * Tab for exterior sheathing nailing whose captions are chosen by the caller. The tab name and the
 * group box title are each looked up by a localization key, paired with the default text passed
 * in. The images use the CNC nailing image base, which the interior nailing tab also uses.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using System.Text;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{

    public ExteriorSheatingNailingTab( string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {

        TAG = "ExteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode,displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        // Path and name are set before SetDefaultImages so the images come from them.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
