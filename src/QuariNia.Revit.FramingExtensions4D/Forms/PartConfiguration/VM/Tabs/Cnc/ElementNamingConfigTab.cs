/*
 * Sets the same tag, caption and CNC image base as the element identification tab, then loads the
 * default images. The two differ in the settings type that RefreshTabImages takes.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{

    public ElementNamingConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "CNC_Mark_Tab";
        // Runs after the path and name are assigned, because the images come from them.
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {       
    }
}
