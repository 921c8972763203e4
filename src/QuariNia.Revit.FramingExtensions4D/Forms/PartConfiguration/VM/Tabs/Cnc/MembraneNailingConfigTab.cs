/*
 * Tab for membrane nailing in the CNC settings. The constructor sets a fixed tag, a localized
 * caption with an English fallback and the membrane image base in the CNC folder. It then applies
 * the default images built from those values.
 */
using System.Text;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using System.ComponentModel;
using QuariNia.Wpf.Extensions.ObservableCollections;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using System.CodeDom;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{

    public MembraneNailingConfigTab()
    {
        
        TAG = "MembraneNailingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
        // SetDefaultImages is called last so these values are already in place.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "MembraneNailing_Tab";
        SetDefaultImages();

    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {

    }
}
