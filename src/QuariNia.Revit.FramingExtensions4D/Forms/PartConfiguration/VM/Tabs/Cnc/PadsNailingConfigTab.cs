/*
 * Tab for pads nailing in the CNC settings, with a fixed tag, a localized caption with an English
 * fallback and the pads image base.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Wpf.Extensions.ObservableCollections;
using System.ComponentModel;
using System.CodeDom;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
{

    public PadsNailingConfigTab()
    {
        TAG = "PadsNailingConfigTab";
        // The path may be set before or after the caption; only the path and name have to precede
        // SetDefaultImages.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionPadsConfigTab", "Pads");
        BaseImageName = "PadsNailing_Tab";
        // Loads the images from the folder and name assigned above.
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

}
