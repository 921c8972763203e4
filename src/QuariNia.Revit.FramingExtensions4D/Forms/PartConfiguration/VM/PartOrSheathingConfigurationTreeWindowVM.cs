/*
 * Builds the navigation tree of a part or sheathing configuration window. The constructor stores
 * the configuration view model, subscribes to its property changes and fills TreeNodes with one
 * node per settings section. Each node holds tab providers bound to a slice of that model. Which
 * builder runs depends on whether the model is a PartConfigurationVM or a
 * SheathingConfigurationVM; any other type, or null, leaves the tree empty. Each builder also
 * subscribes to the model's VisibilityChanged event and shows or hides nodes and tabs from the
 * event's settings, while every property change refreshes tab images through a method found by
 * reflection.
 */
using System.ComponentModel;
using Ac.Mui;
using QuariNia.CollectionExtensions;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using QuariNia.Repository.Configuration;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using QuariNia.Utilities.ErrorLogUtils;
using QuariNia.Wpf.Extensions.ObservableCollections;


namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The type parameter lets the base TreeWindowVM receive the configuration. The constraints require
/// a reference type with a parameterless constructor that implements both configuration interfaces.
/// The tree itself is built only when the instance is one of the two concrete view models tested in
/// InitTabs.
/// </summary>
public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
{
    /// <summary>
    /// Holds the configuration exactly as passed in. It can be null, because the constructor
    /// parameter defaults to null; in that case no builder runs and SettingsChanged never invokes
    /// anything.
    /// </summary>
    public T EffectiveConfigurationVm { get; }

    /// <summary>
    /// The same instance goes both to the base constructor and to EffectiveConfigurationVm, so the
    /// base class and this class work on one object.
    /// </summary>
    public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm = null)
        : base(effectiveConfigurationVm)
    {
        EffectiveConfigurationVm = effectiveConfigurationVm;

        // Only models that raise change notifications get automatic image refresh; any other model
        // is refreshed once, by the direct call at the end of InitTabs.
        if (EffectiveConfigurationVm is INotifyPropertyChanged notifierPartConfigVm)
        {
            notifierPartConfigVm.PropertyChanged += SettingsChanged;
        }

        // Runs after the property is assigned, because both builders and SettingsChanged read
        // EffectiveConfigurationVm.
        InitTabs();
    }

    /// <summary>
    /// Icon folder for part-configuration tree nodes, recomputed on every read from global state
    /// with no caching. Example: a floor frame with the steel tool gives the ImagesFloorMetal
    /// folder, and a non-floor frame without it gives the plain Images folder. The URI ends in a
    /// backslash so callers can append a file name directly.
    /// </summary>
    private static string TreeImagesBasePathPartConf
    {
        get
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
            {

                return GLOBAL_STATE.IsSteelTool() ?
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal\Tree\" :
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood\Tree\";
            }

            return GLOBAL_STATE.IsSteelTool() ?
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM\Tree\" :
                     @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tree\";
        }
    }
    /// <summary>
    /// Same four-way choice as TreeImagesBasePathPartConf, but the folders sit directly under
    /// Resources rather than under NonSheathingParts. Only the sheathing builder uses these.
    /// </summary>
    private static string TreeImagesBasePathSheathingConf
    {
        get
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
            {

                return GLOBAL_STATE.IsSteelTool() ?
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal\Tree\" :
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood\Tree\";
            }

            return GLOBAL_STATE.IsSteelTool() ?
                    @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM\Tree\" :
                     @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";
        }
    }

    private void InitTabs()
    {
        // Starts true and turns false only for a floor frame with OPEN_ALL_TREE off. Example:
        // FloorFrame with OPEN_ALL_TREE false gives false, so the L, V and T nodes and the
        // start-end tabs start hidden. The visibility handlers AND this captured value in, so
        // later VisibilityChanged events cannot show them.
        bool isVisibleTreeOrTab = true;
        try
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
            {
                if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    isVisibleTreeOrTab = false;
                }
            }
            // The runtime type picks the builder; a model of neither type adds no nodes, and the
            // refresh call below then finds no tabs to act on.
            if (EffectiveConfigurationVm is PartConfigurationVM partConfigurationVm)
            {
                InitTabsPartConfiguration(partConfigurationVm, isVisibleTreeOrTab);
            }
            else if (EffectiveConfigurationVm is SheathingConfigurationVM sheathingConfigurationVm)
            {
                InitTabsSheathingConfiguration(sheathingConfigurationVm, isVisibleTreeOrTab);
            }

            // Forces one image refresh after all tabs exist, because the PropertyChanged
            // subscription only reacts to later changes. Passing null for both arguments works
            // because SettingsChanged reads neither of them.
            SettingsChanged(null, null);
        }
        catch (System.Exception ex)
        {
            // Errors are logged and not rethrown, so a failure part-way leaves TreeNodes with
            // whatever nodes were added before it, and construction still completes.
            ErrorLogger.LogError(ex);
        }
    }

    /// <summary>
    /// Builds the ten single-layer part nodes in a fixed order: dimensions, layout, division
    /// profile, mark, opening, L, V, free end, T and CNC nailing. It then wires their visibility to
    /// the model's VisibilityChanged event.
    /// </summary>
    private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
    {

        // The part model initialises its display attributes in one call here, before any tab binds
        // to it; the sheathing builder instead calls InitDisplayAttributes on each settings
        // section.
        partConfigurationVm.InitDisplayAttributes();






        // The arguments are an identifier, a localized caption, a pack URI folder of tab images
        // and a further key. The Data binding then points the tab at the dimension settings
        // object.
        var sheathingDimensionsTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                Localization.GetString("globalCaptionPartDimensions"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheatingDimensions\",
                "SheathingDimensionsTree_Tab1")
        {
            Data = partConfigurationVm.SheatingDimensionSettings
        };

        var sheathingDimensions = new TreeViewNodeProvider(Localization.GetString("globalCaptionPartDimensions"),
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                    sheathingDimensionsTab
            }, "SheatingDimensions")
            {
                // Node icon is the chosen base folder plus a file name. Several nodes below reuse
                // SheathingLayoutTree.png, including mark and CNC nailing.
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingDimensionsTree.png",
                Data = partConfigurationVm.SheatingDimensionSettings
            };

        // Nodes are appended in the order they are built here. SetVerticalListViewItems runs over
        // them only after the last one is added.
        TreeNodes.Add(sheathingDimensions);

        var sheathingLayoutTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                "Sheathing_LayoutTree_Tab1")
        {
            Data = partConfigurationVm.SheatingLayoutSettings,
        };

        // Ensures SplitS is non-null before the split tab is bound to SplitSettings, so the tab
        // receives a populated object even for a configuration that had none.
        if (partConfigurationVm.SplitSettings.SplitS == null)
        {
            partConfigurationVm.SplitSettings.SplitS = new SplitExtentions.SplitSettings();
        }


        // Unlike the other tabs in this method, the split tab uses its own provider class and is
        // bound to SplitSettings rather than to the layout settings.
        SplitSettingsTabProvider sheatingSplitTabVm = new SplitSettingsTabProvider()
        {
            Data = partConfigurationVm.SplitSettings
        };
        // The layout node carries two tabs, the layout tab and the split tab, but the node's own
        // Data is only the layout settings.
        var layoutNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionPartLayout"), new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                                sheathingLayoutTab,
                                sheatingSplitTabVm

            }, "SheathingLayout")
        { ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png", Data = partConfigurationVm.SheatingLayoutSettings };
        TreeNodes.Add(layoutNode);

        // This tab and the division profile node are bound to the same SheatingLayoutSettings
        // object as the layout node, so edits in either node change one shared object.
        var divisionProfileTab = new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                "Sheathing_LayoutTree_Tab1")
        {
            Data = partConfigurationVm.SheatingLayoutSettings
        };

        var divisionProfileNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionDivisionProfile"), new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                                divisionProfileTab
            }, "DivisionProfile")
        { ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png", Data = partConfigurationVm.SheatingLayoutSettings };
        TreeNodes.Add(divisionProfileNode);

        var sheathingMarkTabSingleLayer = new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionSheathingMark"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Mark\",
                "Sheathing_MarkTree_Tab1")
        {
            Data = partConfigurationVm.SheatingMarkSettings,
        };

        var sheathingMarkLocalizationString = Localization.GetString("globalCaptionSheathingMark");
        // Mark tab and node share SheatingMarkSettings; the caption is looked up once and used for
        // the node title.
        var markNode = new TreeViewNodeProvider(sheathingMarkLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                                sheathingMarkTabSingleLayer
            }, "SheathingMark")
        {
            ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
            Data = partConfigurationVm.SheatingMarkSettings
        };
        TreeNodes.Add(markNode);


        var additionalOpeningOffsetTabSingleLayer = new GenericMouseMoveChangeImageTabProviderBase("AdditionalOpeningOffsetTabTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionOpening"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Opening\",
                "Sheathing_OpeningTree_Tab1")
        {
            Data = partConfigurationVm.OpeningsSettings
        };

        var openingLocalizationString = Localization.GetString("globalCaptionOpening");
        // Opening node and its single tab both bind to OpeningsSettings.
        var additionalOpeningOffsets = new TreeViewNodeProvider(openingLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                                additionalOpeningOffsetTabSingleLayer
                            },
            "Opening")

        {
            ImageResourceName = TreeImagesBasePathPartConf + "OpeningTree.png",
            Data = partConfigurationVm.OpeningsSettings
        };
        TreeNodes.Add(additionalOpeningOffsets);

        //L
        var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
        {
            Data = partConfigurationVm.LConnectionSettings.OuterCorner,
        };

        // The outer and inner corner tabs each bind to their own sub-object of
        // LConnectionSettings, while the node below binds to the whole. The node lists the inner
        // tab first.
        var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
        {
            Data = partConfigurationVm.LConnectionSettings.InnerCorner
        };

        var lConnectionLocalizationString = Localization.GetString("globalCaptionLConnection");
        // Initial node visibility comes from the floor-frame flag. The two corner tabs start
        // visible and are only changed by the handler.
        var lConnectionNode = new TreeViewNodeProvider(lConnectionLocalizationString,
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        lInnerCornerTab,
                        lOuterCornerTab

            },
            "LOutterCornerInner")
        {
            ImageResourceName = TreeImagesBasePathPartConf + "LConnectionTree.png",
            Data = partConfigurationVm.LConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };

        TreeNodes.Add(lConnectionNode);

        //V
        var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
        {
            Data = partConfigurationVm.VConnectionSettings.OuterCorner,
        };

        // The V tabs reuse the L tab identifiers and keys but point at image folders under V and
        // bind to VConnectionSettings. Both nodes are also created with the same
        // "LOutterCornerInner" key.
        var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
        {
            Data = partConfigurationVm.VConnectionSettings.InnerCorner
        };

        var vConnectionLocalizationString = Localization.GetString("globalCaptionVConnectionTree");
        var vConnectionNode = new TreeViewNodeProvider(vConnectionLocalizationString,
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        vInnerCornerTab,
                        vOuterCornerTab

            },
            "LOutterCornerInner")
        {
            ImageResourceName = TreeImagesBasePathPartConf + "VConnectionTree.png",
            Data = partConfigurationVm.VConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };

        TreeNodes.Add(vConnectionNode);

        //Free End Connection

        var freeStartEndInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionStartEndConnection"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Start-End-Connection-Inner\",
                "EndConnectionTree_Tab1")
        {
            Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
            IsVisible = isVisibleTreeOrTab
        };

        // Only the start-end tab above is gated by the floor-frame flag. The free start and free
        // end tabs are shown regardless of it.
        var totallyFreeStartTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\",
                "EndConnectionTree_Tab3")
        {
            Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
        };

        var totallyFreeEndTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                Localization.GetString("globalCaptionFreeEndEnd"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\",
                "EndConnectionTree_Tab4")
        {
            Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings
        };

        var freeConnectionLocalizationString = Localization.GetString("globalCaptionFreeEndConnection");

        // The free end node itself is not gated by the floor-frame flag, so it stays visible even
        // when its start-end tab is hidden.
        var freeConnectionNode = new TreeViewNodeProvider(freeConnectionLocalizationString,
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        freeStartEndInnerTab,
                            totallyFreeStartTab,
                            totallyFreeEndTab
            },
            "FConnection")
        {
            ImageResourceName = TreeImagesBasePathPartConf + "EndConnectionTree.png",
            Data = partConfigurationVm.FreeEndConnectionSettings
        };
        TreeNodes.Add(freeConnectionNode);

        //T

        var tTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionTConnection"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\T\",
                "TConnectionTree_Tab1")
        {
            Data = partConfigurationVm.TConnectionSettings
        };

        var tConnectionLocalizationString = Localization.GetString("globalCaptionTConnection");
        // As with L and V, the T node starts visible only when isVisibleTreeOrTab is true.
        var tConnectionNode = new TreeViewNodeProvider(tConnectionLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        tTab
        }, "TConnection")
        {
            ImageResourceName = TreeImagesBasePathPartConf + "TConnectionTree.png",
            Data = partConfigurationVm.TConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };
        TreeNodes.Add(tConnectionNode);

        // DisplayName is set explicitly here; the sheathing builder creates its CncNailingTab
        // without one.
        var cncNailingTab = new CncNailingTab()
        {
            DisplayName = Localization.GetString("globalCaptionPartCncNailing"),
            Data = partConfigurationVm.CncNailingSettings
        };

        var cncNailingLocalizationString = Localization.GetString("globalCaptionPartCncNailing");
        // The node's Data is the layout settings while its tab holds CncNailingSettings.
        var sheathingCncNailing = new TreeViewNodeProvider(cncNailingLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        cncNailingTab
            }, "SheathingCncNailing")
        {
            // Visibility depends only on OPEN_ALL_TREE. The VisibilityChanged handler below never
            // touches this node, so the value set here lasts for the window's lifetime.
            ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
            Data = partConfigurationVm.SheatingLayoutSettings,
            IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
        };
        TreeNodes.Add(sheathingCncNailing);

        // Runs after every node is in TreeNodes, so each of them, including the last added, gets
        // the call.
        TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

        // Each event resets every listed node and tab from the event's visibility settings, using
        // the locals captured above. Example: on a floor frame with OPEN_ALL_TREE off,
        // IsLConnectionVisible true still gives false for the L node, because isVisibleTreeOrTab
        // is false.
        partConfigurationVm.VisibilityChanged += (sender, args) =>
        {
            var visibilitySettings = args.VisibilitySettings;

            sheathingDimensions.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
            layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
            divisionProfileNode.IsVisible = visibilitySettings.IsDivisionProfileVisible;
            markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;
            additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;
            lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
            // Tab flags are applied without the floor-frame gate; a hidden parent node still hides
            // them, while a visible node shows them as the event dictates.
            lOuterCornerTab.IsVisible = visibilitySettings.IsLConnectionOuterCornerVisible;
            lInnerCornerTab.IsVisible = visibilitySettings.IsLConnectionInnerCornerVisible;
            vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
            vOuterCornerTab.IsVisible = visibilitySettings.IsVConnectionOuterCornerVisible;
            vInnerCornerTab.IsVisible = visibilitySettings.IsVConnectionInnerCornerVisible;
            tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;
            // The free end node follows its flag alone, while its start-end tab is also ANDed with
            // the floor-frame gate.
            freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible;
            totallyFreeStartTab.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
            totallyFreeEndTab.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;
        };
    }

    /// <summary>
    /// Builds the two-layer sheathing tree. Most sections get separate tabs for inner and outer
    /// sheathing, and the handler shows each tab only when its layer and its section flag allow it.
    /// </summary>
    private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
    {

        // Each section initialises its own display attributes before binding. The argument is
        // false for dimensions and L connection, true for V connection, and omitted for the rest.
        sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);
        sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
        sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);
        sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();
        sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();
        sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();
        sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();
        sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();

        #region SheatingDimensionSettings

        // This tab is the only one in the sheathing tree whose visibility the handler drives from
        // the same flag as its node.
        var sheathingTabProvider = new SheatingDimensionsTabProvider
        {
            Data = sheathingConfigVm.SheatingDimensionSettings,
        };
        var sheathingDimensions = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheatingDimensions"), new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        sheathingTabProvider
        }, "SheatingDimensions")
        { ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingDimensionsTree.png", Data = sheathingConfigVm.SheatingDimensionSettings };
        TreeNodes.Add(sheathingDimensions);
        #endregion
        #region SheatingLayoutSettings

        // Layout tabs and division profile tabs bind to the same InnerSheathing and OuterSheathing
        // objects, so the two nodes edit one shared layout state per layer.
        var layoutInnerTabProvider = new SheatingLayoutInnerTabProvider
        {
            Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing,
        };
        var layoutOuterTabProvider = new SheatingLayoutOuterTabProvider
        {
            Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing,
        };
        var divisionProfileInnerTabProvider = new DivisionProfileInnerTabProvider
        {
            Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing,
        };
        var divisionProfileOuterTabProvider = new DivisionProfileOuterTabProvider
        {
            Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing,
        };
        var layoutNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheathingLayout"), new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        layoutInnerTabProvider,
                        layoutOuterTabProvider
        }, "SheathingLayout")
        { ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png", Data = sheathingConfigVm.SheatingLayoutSettings };
        TreeNodes.Add(layoutNode);


        // The division profile node reuses the layout icon and, like the layout node, binds to the
        // whole SheatingLayoutSettings.
        var divisionProfileNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionDivisionProfile"),
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        divisionProfileInnerTabProvider,
                        divisionProfileOuterTabProvider
            }, "DivisionProfile")
        { ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png", Data = sheathingConfigVm.SheatingLayoutSettings };
        TreeNodes.Add(divisionProfileNode);

        #endregion
        #region SheatingMarkSettings
        // Mark settings are split by layer, giving one tab per sheathing side under a single node.
        var markInnerTab = new SheatingMarkInnerTabProvider
        {
            Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing,
        };

        var markOuterTab = new SheatingMarkOuterTabProvider
        {
            Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing,
        };

        var markNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheathingMark"), new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        markInnerTab,
                        markOuterTab
        }, "SheathingMark")
        { ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png", Data = sheathingConfigVm.SheatingMarkSettings };
        TreeNodes.Add(markNode);

        #endregion
        #region AdditionalOpeningOffsetSettings
        // The opening offsets tabs follow the same per-layer pattern, bound to
        // AdditionalOpeningOffsets.
        var offsetInner = new AdditionalOpeningOffsetInnerTabProvider
        {
            Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing,
        };

        var offsetOuter = new AdditionalOpeningOffsetOutterTabProvider
        {
            Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing,
        };

        var openingLocalizationString = Localization.GetString("globalCaptionOpening");
        var additionalOpeningOffsets = new TreeViewNodeProvider(openingLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
                        {
                            offsetInner,
                            offsetOuter
                        },
            "Opening")
        { ImageResourceName = TreeImagesBasePathSheathingConf + "OpeningTree.png", Data = sheathingConfigVm.AdditionalOpeningOffsets };
        TreeNodes.Add(additionalOpeningOffsets);

        #endregion
        # region LConnectionSettings
        // Four L tabs cover every pairing of corner type (outer, inner) with sheathing layer
        // (inner, outer), each bound to its own settings object.
        var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider
        {
            Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings,
        };

        var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider
        {
            Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings,

        };

        var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider
        {
            Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings,
        };

        var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider
        {
            Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings,
        };

        // The T tab is created inside the L region but is only added to the T node near the end of
        // the method.
        var tTab = new ConnectionTabProvider
        {
            Data = sheathingConfigVm.TConnectionSettings.Settings,
        };
        var lConnectionLocalizationString = Localization.GetString("globalCaptionLConnection");
        // The node lists inner-sheathing tabs before outer-sheathing tabs, in the order
        // outer-corner-inner, inner-corner-inner, outer-corner-outer, inner-corner-outer.
        var lConnectionNode = new TreeViewNodeProvider(lConnectionLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        lOuterCornerInnerTab,
                        lInnerCornerInnerTab,
                        lOuterCornerOuterTab,
                        lInnerCornerOuterTab
        }, "LOutterCornerInner")
        {
            ImageResourceName = TreeImagesBasePathSheathingConf + "LConnectionTree.png",
            Data = sheathingConfigVm.LConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };

        TreeNodes.Add(lConnectionNode);

        #endregion
        #region VConnectionSettings
        // The V tabs use the generic image-switching provider with folders under
        // Resources\Images\Tabs\V, while the L tabs above use dedicated provider classes.
        var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionOuterInnerSheating"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
        {
            Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings,
        };

        var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionOuterOutterSheating"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\",
                "LConnectionTree_Tab3")
        {
            Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings,
        };

        var vInnerConerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionInnerOuterSheating"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\",
                "LConnectionTree_Tab4")
        {
            Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings,
        };

        var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionInnerInnerSheating"),
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
        {
            Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings,
        };

        var vConnectionLocalizationString = Localization.GetString("globalCaptionVConnectionTree");
        var vConnectionNode = new TreeViewNodeProvider(vConnectionLocalizationString,
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        vOuterCornerInnerTab,
                        vInnerCornerInnerTab,
                        vOuterCornerOuterTab,
                        vInnerConerOuterTab
            },
            "LOutterCornerInner")
        {
            ImageResourceName = TreeImagesBasePathSheathingConf + "VConnectionTree.png",
            Data = sheathingConfigVm.VConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };

        TreeNodes.Add(vConnectionNode);
        #endregion
        #region FreeEndConnectionSettings

        // Both start-end tabs start hidden when the floor-frame flag is false, and the handler
        // keeps that gate on them.
        var freeStartEndInnerTab = new FreeStartEndInner
        {
            Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings,
            IsVisible = isVisibleTreeOrTab

        };
        var freeStartEndOuterTab = new FreeStartEndOuter()
        {
            Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings,
            IsVisible = isVisibleTreeOrTab
        };

        // The totally free start and end tabs have no floor-frame gate, here or in the handler.
        var totallyFreeStartTabProvider = new FreeEndStartTabProvider()
        {
            Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings,
        };

        var totallyFreeEndTabProvider = new FreeEndEndTabProvider()
        {
            Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings,
        };

        var freeConnectionLocalizationString = Localization.GetString("globalCaptionFreeEndConnection");

        var freeConnectionNode = new TreeViewNodeProvider(freeConnectionLocalizationString,
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                        freeStartEndInnerTab,
                        freeStartEndOuterTab,
                        totallyFreeStartTabProvider,
                        totallyFreeEndTabProvider
            },
            "FConnection")
        {
            ImageResourceName = TreeImagesBasePathSheathingConf + "EndConnectionTree.png",
            Data = sheathingConfigVm.FreeEndConnectionSettings
        };
        TreeNodes.Add(freeConnectionNode);
        #endregion

        #region TConnectionSettings

        var tConnectionLocalizationString = Localization.GetString("globalCaptionTConnection");
        // Uses the T tab created earlier; the node, not the tab, carries the floor-frame gate.
        var tConnectionNode = new TreeViewNodeProvider(tConnectionLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        tTab
        }, "TConnection")
        {
            ImageResourceName = TreeImagesBasePathSheathingConf + "TConnectionTree.png",
            Data = sheathingConfigVm.TConnectionSettings,
            IsVisible = isVisibleTreeOrTab
        };
        TreeNodes.Add(tConnectionNode);
        #endregion

        // SHEATHING CNC NAILING
        CncNailingTab cncNailingTab = new CncNailingTab
        {
            Data = sheathingConfigVm.CncNailingSettings
        };

        // Caption key differs from the part builder's, but the node key "SheathingCncNailing" is
        // the same.
        var cncNailingLocalizationString = Localization.GetString("globalCaptionSheathingCncNailing");
        var sheathingCncNailing = new TreeViewNodeProvider(cncNailingLocalizationString, new ObservableCollectionEx<ITreeViewTabProvider>()
        {
                        cncNailingTab
        }, "SheathingCncNailing")
        {
            // As in the part tree, this node's visibility comes only from OPEN_ALL_TREE and is
            // never changed by the handler.
            ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png",
            Data = sheathingConfigVm.SheatingLayoutSettings,
            IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
        };
        TreeNodes.Add(sheathingCncNailing);

        TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());
        // Recomputes every listed node and tab from the event's settings on each event. Per-layer
        // tabs AND a layer flag with a section flag.
        sheathingConfigVm.VisibilityChanged += (sender, args) =>
        {
            var visibilitySettings = args.VisibilitySettings;

            // The dimensions tab and node follow the same flag, so the node is never shown with
            // its only tab hidden.
            sheathingTabProvider.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
            sheathingDimensions.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;

            layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
            layoutInnerTabProvider.IsVisible = visibilitySettings.IsInnerSheathingVisible;
            layoutOuterTabProvider.IsVisible = visibilitySettings.IsOuterSheathingVisible;
            divisionProfileNode.IsVisible = visibilitySettings.IsDivisionProfileVisible;

            divisionProfileInnerTabProvider.IsVisible = visibilitySettings.IsInnerSheathingVisible;
            divisionProfileOuterTabProvider.IsVisible = visibilitySettings.IsOuterSheathingVisible;
            markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;

            markInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible;
            markOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible;
            additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;

            offsetInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
            offsetOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

            lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
            // Example: inner sheathing visible, outer hidden and IsLConnectionOuterCornerVisible
            // true shows the outer-corner-inner tab and hides the outer-corner-outer tab.
            lOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible && visibilitySettings.IsLConnectionOuterCornerVisible;
            lInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible && visibilitySettings.IsLConnectionInnerCornerVisible;
            lOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible && visibilitySettings.IsLConnectionOuterCornerVisible;
            lInnerCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible && visibilitySettings.IsLConnectionInnerCornerVisible;
            vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
            vOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible && visibilitySettings.IsVConnectionOuterCornerVisible;
            vInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible && visibilitySettings.IsVConnectionInnerCornerVisible;
            vOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible && visibilitySettings.IsVConnectionOuterCornerVisible;
            vInnerConerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible && visibilitySettings.IsVConnectionInnerCornerVisible;
            freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;

            // Three flags must all be true: the floor-frame gate, the start-end flag and the layer
            // flag. Example: on a wall frame with both layer flags true and
            // IsStartEndConnectionVisible true, both start-end tabs show.
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible && visibilitySettings.IsInnerSheathingVisible;
            freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible && visibilitySettings.IsOuterSheathingVisible;
            totallyFreeStartTabProvider.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
            totallyFreeEndTabProvider.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;
            tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;
        };

    }

    /// <summary>
    /// Asks every tab of every node to refresh its images by passing it the current model. It is
    /// called once at the end of InitTabs and then on each PropertyChanged of the model; sender and
    /// event args are ignored.
    /// </summary>
    private void SettingsChanged(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            foreach (var item in TreeNodes)
            {
                foreach (var tabsProvider in item.TabsProvider)
                {
                    try
                    {
                        // Looked up by name on the tab's runtime type, so only tab classes that
                        // declare a public RefreshTabImages take part. Tabs without one are
                        // skipped silently.
                        var refreshImages = tabsProvider.GetType()
                            .GetMethod("RefreshTabImages");
                        if (refreshImages != null)
                        {
                            // Re-checks the model type for each tab; a model of another type makes
                            // the loop a no-op.
                            if (EffectiveConfigurationVm is PartConfigurationVM ||
                                EffectiveConfigurationVm is SheathingConfigurationVM)
                            {
                                // The model is passed as the only argument. Any exception from the
                                // lookup or the call, such as a mismatched signature or a fault
                                // inside the method, is caught per tab, so the remaining tabs
                                // still refresh.
                                refreshImages.Invoke(tabsProvider, new object[] { EffectiveConfigurationVm });
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        catch
        {
        }
    }
}
