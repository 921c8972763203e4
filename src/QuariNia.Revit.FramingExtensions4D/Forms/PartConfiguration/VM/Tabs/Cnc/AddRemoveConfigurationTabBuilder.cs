/*
 * Builds a TreeViewTabProviderWithAddRemove from a tag, a caption, an inner tab image, add/remove
 * callbacks and a data object. InitNew returns a fresh builder. Each setter stores one value and
 * returns the same builder, so calls can be chained. Every Build call creates a new tab, but the
 * fields keep their values, so a reused builder carries over anything that was not set again.
 */
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class AddRemoveConfigurationTabBuilder
{
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Default inner image: a pack URI to an image resource in this assembly. It is used unless
    /// SetTabInnerImage replaces it.
    /// </summary>
    private string _tabInnerImage = "pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;

    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    public static AddRemoveConfigurationTabBuilder InitNew()
    {
        return new AddRemoveConfigurationTabBuilder();
    }

    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }

    /// <summary>
    /// The add and remove callbacks are passed to the constructor, and the other values are set as
    /// properties. Data is assigned even when no data context was set, so it can be null.
    /// </summary>
    public TreeViewTabProviderWithAddRemove Build()
    {

        var instance = new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };

        return instance;

    }
}
