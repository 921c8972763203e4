/*
 * Tab for rotated plates nailing in the CNC settings. It sets a fixed tag, a localized caption
 * with an English fallback and the rotated plates image base in the CNC folder.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Wpf.Extensions.ObservableCollections;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
{


    public RotatedPlatesNailingConfigTab()
    {

        TAG = "RotatedPlatesNailingConfigTab";
        // Only the image path and name matter to the SetDefaultImages call below, and both are set
        // before it.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
        BaseImageName = "RotatedPlatesNailing_Tab";
        SetDefaultImages();

    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

}
