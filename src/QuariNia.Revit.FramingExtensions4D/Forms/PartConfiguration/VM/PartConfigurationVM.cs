/*
 * Holds the settings groups of a non-sheathing part configuration as get-only properties created
 * with the object. Each group therefore keeps the same instance for the object's lifetime, and
 * views can bind to it once. Only VisibilitySettings can be replaced, and replacing it is how a
 * change in shown nodes and tabs reaches listeners.
 */
using System;
using System.ComponentModel;
using QuariNia.Repository.Configuration;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Configuration of a non-sheathing part, one settings group per concern. Setting
/// VisibilitySettings raises VisibilityChanged, then PropertyChanged.
/// </summary>
public class PartConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>, INotifyPropertyChanged
{
    /// <summary>
    /// Starts as a fresh VisibilitySettingsInfo, so every node and tab shows until other settings
    /// are assigned.
    /// </summary>
    private VisibilitySettingsInfo _visibilitySettings = new VisibilitySettingsInfo();

    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

    public object SheatingDimensionSettings { get; } = new object();

    public object SheatingLayoutSettings { get; } = new object();

    public PartSplitSettings SplitSettings { get; } = new PartSplitSettings();

    public object SheatingMarkSettings { get; } = new object();

    public object OpeningsSettings { get; } = new object();

    public PartCornerSettings LConnectionSettings { get; } = new PartCornerSettings();

    public PartCornerSettings VConnectionSettings { get; } = new PartCornerSettings();

    public PartFreeEndSettings FreeEndConnectionSettings { get; } = new PartFreeEndSettings();

    public object TConnectionSettings { get; } = new object();

    public object CncNailingSettings { get; } = new object();

    public VisibilitySettingsInfo VisibilitySettings
    {
        get => _visibilitySettings;
        set
        {
            // The field is written before either event fires, so handlers that read
            // VisibilitySettings see the new value. A null value is stored and passed on
            // unchanged.
            _visibilitySettings = value;
            // There is no equality check, so assigning the same instance again still raises both
            // events.
            VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VisibilitySettings)));
        }
    }

    public void InitDisplayAttributes()
    {
    }
}
