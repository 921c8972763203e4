/*
 * Carries the visibility settings just assigned to a part or sheathing configuration to its
 * VisibilityChanged handlers.
 */
using System;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

public class VisibilityChangedEventArgs : EventArgs
{
    public VisibilityChangedEventArgs(VisibilitySettingsInfo visibilitySettings)
    {
        VisibilitySettings = visibilitySettings;
    }

    public VisibilitySettingsInfo VisibilitySettings { get; }
}
