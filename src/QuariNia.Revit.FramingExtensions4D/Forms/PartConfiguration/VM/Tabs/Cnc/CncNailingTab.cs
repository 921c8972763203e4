/*
 * Tab for sheathing CNC nailing. It sets a fixed tag, uses one localized caption for both the tab
 * and the group box, and takes its images from the CNC folder.
 */
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{

    public CncNailingTab()
    {

        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");

        // Both image values must be in place before SetDefaultImages runs at the end.
        BaseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();

    }
}
