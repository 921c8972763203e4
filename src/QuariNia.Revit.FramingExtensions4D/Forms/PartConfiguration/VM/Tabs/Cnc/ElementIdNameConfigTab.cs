/*
 * Tab for element identification in the CNC settings. It sets a fixed tag, a localized caption
 * with an English fallback and a CNC image base, then loads the default images from those values.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{

    public ElementIdNameConfigTab()
    {
        
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        // Set before SetDefaultImages so the images come from this folder and name.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();

    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
