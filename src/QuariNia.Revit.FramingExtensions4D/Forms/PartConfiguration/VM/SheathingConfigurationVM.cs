/*
 * Holds a sheathing configuration's settings groups as get-only properties created with the
 * object, so their instances never change. Dimension, layout, mark and opening-offset groups share
 * the InnerOuterSettings type, and each is a separate instance. Only VisibilitySettings can be
 * replaced, and listeners learn of the change through its setter.
 */
using System;
using System.ComponentModel;
using QuariNia.Repository.Configuration;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Configuration of a sheathing, most settings groups split into inner and outer sheathing.
/// Setting VisibilitySettings raises VisibilityChanged, then PropertyChanged.
/// </summary>
public class SheathingConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>, INotifyPropertyChanged
{
    /// <summary>
    /// Starts with all nodes and tabs visible, because every flag of a new VisibilitySettingsInfo
    /// is true.
    /// </summary>
    private VisibilitySettingsInfo _visibilitySettings = new VisibilitySettingsInfo();

    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

    public InnerOuterSettings SheatingDimensionSettings { get; } = new InnerOuterSettings();

    /// <summary>
    /// The L and V connections use the same corner type, but each has its own instance, so editing
    /// one leaves the other unchanged.
    /// </summary>
    public CornerSheathingSettings LConnectionSettings { get; } = new CornerSheathingSettings();

    public CornerSheathingSettings VConnectionSettings { get; } = new CornerSheathingSettings();

    public TConnectionSheathingSettings TConnectionSettings { get; } = new TConnectionSheathingSettings();

    public FreeEndSheathingSettings FreeEndConnectionSettings { get; } = new FreeEndSheathingSettings();

    public InnerOuterSettings SheatingLayoutSettings { get; } = new InnerOuterSettings();

    public InnerOuterSettings SheatingMarkSettings { get; } = new InnerOuterSettings();

    public InnerOuterSettings AdditionalOpeningOffsets { get; } = new InnerOuterSettings();

    public object CncNailingSettings { get; } = new object();

    public VisibilitySettingsInfo VisibilitySettings
    {
        get => _visibilitySettings;
        set
        {
            // The field is written before either event fires, so handlers read the new value; null
            // is stored as given.
            _visibilitySettings = value;
            // Assigning the same instance again still raises both events.
            VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VisibilitySettings)));
        }
    }
}
