/*
 * Builds the sheathing trimming tree node, with one add/remove tab per trimming configuration
 * item, and adds or removes those tabs while the window is open. Create it with
 * ForTreeConfigMainWindow, chain the setters, then call Provide. The configuration and the tab
 * builder must be set first, because Provide and both tab callbacks read them. Adding or removing
 * a tab also adds or removes its configuration item, and the window's tab control is then rebound
 * to the node's tab list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;
using QuariNia.Revit.FramingExtensions4D.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using QuariNia.Wpf.Extensions.ObservableCollections;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.CommonControls.UI.TreeConfiguration;
using System.Windows.Controls;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class SheathingTrimmingTreeNodeBuilder
{
    /// <summary>
    /// Private, so instances come only from ForTreeConfigMainWindow, which fixes the window for the
    /// builder's lifetime.
    /// </summary>
    private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
    {
        _mainView = mainView;
    }

    public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
    {
        return new SheathingTrimmingTreeNodeBuilder(mainView);
    }

    private TreeConfigMainWindow _mainView;
    private SheathingTrimmingConfiguration _config;
    private AddRemoveConfigurationTabBuilder _tabBuilder;
    private string _treeImagesBasePath;
    /// <summary>
    /// Static, so every instance shares it: the last UsingVisibilitySettings call on any builder is
    /// what later Provide calls use.
    /// </summary>
    private static AdvancedExportSettingsVisibility _visibilitySettings;

    public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
    {
        _visibilitySettings = settings;
        return this;
    }

    public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath) 
    {
        _treeImagesBasePath = treeImagesBasePath;
        return this;    
    }

    public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration) 
    {
        _config = configuration;
        return this;    
    }

    public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
    {
        _tabBuilder = tabBuilder;
        return this;
    }

    /// <summary>
    /// Creates the node with a localized caption, an empty tab list and the key
    /// "SheetingTrimmingConfig", and takes the tree image from the configured base path.
    /// </summary>
    public TreeViewNodeProvider Provide()
    {
        var result = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig")
        {
            VisibilitySettings = _visibilitySettings,
            ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png"
        };
        // The node serves as its own data object.
        result.Data = result;
        // Creates one tab per item, in ConfigItems order. An empty list gives a node with no tabs.
        foreach (var configItem in _config.ConfigItems)
        {
            result.TabsProvider.Add(CreateTab(configItem));
        }

        return result;
    }

    /// <summary>
    /// Reuses the single tab builder and overwrites its callbacks, tag, caption, image and data on
    /// every call, so each tab gets this item's data rather than values left from an earlier build.
    /// </summary>
    private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
    {
        var tab = _tabBuilder.SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                             .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                             .SetTagName("SheetingTrimmingConfigTab")
                             .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming","Sheathing Trimming"))
                             .SetTabInnerImage(ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\SheathingTrimming_Tab_2D.png")
                             .SetDataContext(configItem)
                             .Build();

        return tab;
    }


    public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
    {
        // Any exception is caught and dropped. Steps already done, such as adding the item to
        // ConfigItems, stay done.
        try
        {
            // Caps the list at 10 items: with 10 already present, the request does nothing.
            if (_config.ConfigItems.Count==10)
            {
                return;
            }

            // The new tab goes into the node held in the window's NodeData. If that is not a
            // TreeViewNodeProvider, nothing is added.
            var node = _mainView.NodeData as TreeViewNodeProvider;

            if (node == null)
            {
                return;
            }

            // The new item starts as a copy of the clicked tab's data, made by
            // ObjectCopier.CloneXML. A null result stops the add.
            var configItem = ObjectCopier.CloneXML(tabsProvider.Data as SheetingTrimmingConfig);

            if (configItem == null)
            {
                return;
            }

            // A fresh Uid distinguishes the copy from its source. InverseUtilizedLayers is then
            // called on the copy's ValidForLayers.
            configItem.Uid = Guid.NewGuid().ToString();
            configItem.ValidForLayers.InverseUtilizedLayers();

            _config.ConfigItems.Add(configItem);

            var newTab = CreateTab(configItem);

            node.TabsProvider.Add(newTab);

            // Rebinding ItemsSource and selecting the new tab makes the added tab the visible one.
            _mainView.tc.ItemsSource = node.TabsProvider;
            _mainView.tc.SelectedItem = newTab;

        }
        catch
        {

        }
    }


    public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
    {
        // Any exception is caught and dropped, so a failure partway leaves the changes made so
        // far.
        try
        {
            // The last remaining item cannot be removed, so at least one tab always stays.
            if (_config.ConfigItems.Count == 1)
            {
                return;
            }

            var node = _mainView.NodeData as TreeViewNodeProvider;

            if (node == null)
            {
                return;
            }

            // The item and the tab are removed separately. The tab's index is read first so that
            // the next selection can be chosen.
            _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);
            var index = node.TabsProvider.IndexOf(tabsProvider);
            node.TabsProvider.Remove(tabsProvider);

            _mainView.tc.ItemsSource = node.TabsProvider;
            // Selects the tab before the removed one: removing index 2 selects 1, and removing
            // index 0 selects the new first tab at 0. If the tab was not found, IndexOf gives -1
            // and the selection is cleared.
            _mainView.tc.SelectedIndex = index > 0 ? index - 1 : index;
        }
        catch
        {


        }

    }

}
