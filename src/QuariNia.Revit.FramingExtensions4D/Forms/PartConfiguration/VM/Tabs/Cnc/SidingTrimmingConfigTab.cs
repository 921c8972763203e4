/*
 * Tab for siding trimming in the CNC settings. It sets a fixed tag, a localized caption with an
 * English fallback and the siding trimming image base, then loads the default images.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
{

    public SidingTrimmingConfigTab()
    {
        TAG = "SidingTrimmingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming", "Siding Trimming");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        // Set before SetDefaultImages so the images come from it.
        BaseImageName = "SidingTrimming_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
