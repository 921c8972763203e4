/*
 * Tab for position marking of nailers in the CNC settings. Its tag does not end in "Provider",
 * unlike the class name. The caption falls back to English text, and the images use the nailers
 * marking base in the CNC folder.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{

    public NailersMarkingConfigTabProvider()
    {
        
        TAG = "NailersMarkingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "NailersMarking_Tab";
        // Called after the path and name are set.
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
