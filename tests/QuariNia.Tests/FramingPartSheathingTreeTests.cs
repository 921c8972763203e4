/*
 * Builds the part and sheathing configuration tree windows and checks their nodes, tab order,
 * captions, tags, bound data and image paths. It also checks how the global frame host, steel tool
 * and open-all-tree settings hide connection nodes and pick image folders, and how visibility
 * settings on a configuration toggle nodes and tabs. The tab builders, the add/remove tabs and the
 * name prompt's OK command are covered too. The tests change static state in GLOBAL_STATE and
 * GLOBAL_SETTINGS, so the class joins a named collection, parallel runs are off assembly-wide, and
 * Dispose restores those statics after every test.
 */
using System;
using System.Linq;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;
using QuariNia.Utilities.AppDomainUtils;
using Xunit;

namespace QuariNia.Tests
{
    /// <summary>
    /// Classes in the same named collection never run side by side, so the global statics set below
    /// cannot leak into a concurrent test.
    /// </summary>
    [Collection("FramingGlobalState")]
    public class FramingPartSheathingTreeTests : IDisposable
    {
        /// <summary>
        /// Pack URI prefix of the part configuration resources; backslashes stay because the trees'
        /// image paths are compared as exact strings.
        /// </summary>
        private const string Res = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";
        /// <summary>
        /// Folder of the tab images; the expected tab paths below append a subfolder and a file
        /// stem to it.
        /// </summary>
        private const string Tabs = Res + @"Images\Tabs\";

        /// <summary>
        /// xUnit disposes each test's instance after that test, so every test that sets the globals
        /// leaves wall frame, no steel tool and a collapsed tree behind for the next one.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.STEEL_TOOL = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Flattens the nodes into TAG|DisplayName|visible-flag items joined by semicolons, so one
        /// string comparison checks order, tags, captions and visibility; the first sheathing node
        /// gives SheatingDimensions|Sheathing Dimensions|1.
        /// </summary>
        private static string Nodes(TreeWindowVM vm)
        {
            return string.Join(";", vm.TreeNodes.Select(x => $"{x.TAG}|{x.DisplayName}|{(x.IsVisible ? 1 : 0)}"));
        }

        /// <summary>
        /// The cast itself is a check: it throws when the tab at that node and position is not a
        /// MouseMoveChangeImageTabBase.
        /// </summary>
        private static MouseMoveChangeImageTabBase Tab(TreeWindowVM vm, int node, int tab)
        {
            return (MouseMoveChangeImageTabBase)vm.TreeNodes[node].TabsProvider[tab];
        }

        [Fact]
        public void SheathingTreeBuildsNodesAndTabsInOrderWithCaptionsTagsDataAndImages()
        {
            var config = new SheathingConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(config);

            // There are ten nodes in a fixed order; L and V connections share the
            // LOutterCornerInner tag, and the CNC nailing node starts hidden while OPEN_ALL_TREE
            // is false.
            Assert.Equal("SheatingDimensions|Sheathing Dimensions|1;SheathingLayout|Sheathing Layout|1;DivisionProfile|Division Profile|1;"
                + "SheathingMark|Sheathing Mark|1;Opening|Opening|1;LOutterCornerInner|L Connection|1;LOutterCornerInner|V Connection|1;"
                + "FConnection|Free End Connection|1;TConnection|T Connection|1;SheathingCncNailing|Sheathing CNC Nailing|0", Nodes(vm));
            // Node 5 is the L connection, and its Data must be the configuration's own settings
            // object, not a copy.
            Assert.Equal(Res + @"Images\Tree\LConnectionTree.png", vm.TreeNodes[5].ImageResourceName);
            Assert.Same(config.LConnectionSettings, vm.TreeNodes[5].Data);
            // The four L tabs follow this caption order, and the next assertion binds each one to
            // the matching corner and sheathing sub-settings in the same order.
            Assert.Equal(new[] { "Outer Corner, Inner Sheathing", "Inner Corner, Inner Sheathing", "Outer Corner, Outer Sheathing", "Inner Corner, Outer Sheathing" },
                vm.TreeNodes[5].TabsProvider.Cast<TreeViewTabProviderBase>().Select(x => x.DisplayName));
            Assert.Equal(new[] { config.LConnectionSettings.OuterCornerInnerSheatingSettings, config.LConnectionSettings.InnerCornerInnerSheatingSettings,
                config.LConnectionSettings.OuterCornerOuterSheatingSettings, config.LConnectionSettings.InnerCornerOuterSheatingSettings },
                vm.TreeNodes[5].TabsProvider.Cast<TreeViewTabProviderBase>().Select(x => x.Data));
            // The fourth L and V tabs share one file name and differ only by the L or V folder, so
            // a wrong folder choice fails here.
            Assert.Equal(Tabs + @"L\Inner-Corner-Outer-Sheating\LConnectionTree_Tab4_2D.png", Tab(vm, 5, 3).TabInnerImage);
            Assert.Equal(Tabs + @"V\Inner-Corner-Outer-Sheating\LConnectionTree_Tab4_2D.png", Tab(vm, 6, 3).TabInnerImage);
            // The dimensions node has exactly one tab.
            Assert.Equal(new[] { "SheatingDimensionsTab" }, vm.TreeNodes[0].TabsProvider.Cast<TreeViewTabProviderBase>().Select(x => x.TAG));
            // The T connection node, index 8, binds TConnectionSettings.Settings on its first tab.
            Assert.Same(config.TConnectionSettings.Settings, Tab(vm, 8, 0).Data);
            // The free end node lists four items, the count the floor-host theory expects whenever
            // connections are shown.
            Assert.Equal(4, vm.TreeNodes[7].VerticalListViewItems.Count);
        }

        [Fact]
        public void PartTreeBuildsSingleLayerNodesAndFillsMissingSplitSettings()
        {
            var config = new PartConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(config);

            // The node list is the same as in the sheathing tree, but the dimensions, layout and
            // CNC captions say Part.
            Assert.Equal("SheatingDimensions|Part Dimensions|1;SheathingLayout|Part Layout|1;DivisionProfile|Division Profile|1;"
                + "SheathingMark|Sheathing Mark|1;Opening|Opening|1;LOutterCornerInner|L Connection|1;LOutterCornerInner|V Connection|1;"
                + "FConnection|Free End Connection|1;TConnection|T Connection|1;SheathingCncNailing|Part CNC Nailing|0", Nodes(vm));
            // The part layout node holds a single-layer layout tab followed by a split settings
            // tab.
            Assert.Equal(new[] { "SheathingLayoutTabSingleLayer", "SplitSettingsTab" }, vm.TreeNodes[1].TabsProvider.Cast<TreeViewTabProviderBase>().Select(x => x.TAG));
            // SplitS must be non-null after the tree is built from a fresh configuration.
            Assert.NotNull(config.SplitSettings.SplitS);
            // The split tab must bind the configuration's own SplitSettings instance.
            Assert.Same(config.SplitSettings, Tab(vm, 1, 1).Data);
            Assert.Same(config.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings, Tab(vm, 7, 1).Data);
            // Part tab images sit under NonSheathingParts, unlike the sheathing tab paths.
            Assert.Equal(Res + @"NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\EndConnectionTree_Tab3_2D.png", Tab(vm, 7, 1).TabInnerImage);
            Assert.Equal("Part CNC Nailing", Tab(vm, 9, 0).DisplayName);
            // The parameterless constructor builds no nodes at all.
            Assert.Empty(new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>().TreeNodes);
        }

        /// <summary>
        /// On a floor host, connections hide unless OPEN_ALL_TREE is set, while wall and roof
        /// always show them. The image folder is ImagesFloorWood or ImagesFloorMetal on floors by
        /// STEEL_TOOL, ImagesM for a steel wall, and plain Images for a wood roof.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.FloorFrame, false, false, "ImagesFloorWood", false)]
        [InlineData(FrameHostType.FloorFrame, true, true, "ImagesFloorMetal", true)]
        [InlineData(FrameHostType.WallFrame, false, true, "ImagesM", true)]
        [InlineData(FrameHostType.RoofFrame, false, false, "Images", true)]
        public void FloorsHideConnectionsUnlessOpenAllTreeAndHostAndMaterialPickTreeImages(FrameHostType host, bool openAll, bool steel, string folder, bool shown)
        {
            // The trees are built after these statics are set, so the assertions see the state in
            // force at construction.
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.STEEL_TOOL = steel;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;

            var sheathing = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(new SheathingConfigurationVM());
            var part = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM());

            foreach (var vm in new TreeWindowVM[] { sheathing, part })
            {
                // Nodes 5, 6 and 8 are the L, V and T connections; node 9, CNC nailing, follows
                // OPEN_ALL_TREE alone.
                Assert.All(new[] { 5, 6, 8 }, x => Assert.Equal(shown, vm.TreeNodes[x].IsVisible));
                Assert.Equal(shown, Tab(vm, 7, 0).IsVisible);
                Assert.Equal(openAll, vm.TreeNodes[9].IsVisible);
            }
            // Only the sheathing tree's second free end tab follows the same rule; the part tree
            // keeps its second tab visible on floors, as the next test shows.
            Assert.Equal(shown, Tab(sheathing, 7, 1).IsVisible);
            Assert.Equal(Res + folder + @"\Tree\OpeningTree.png", sheathing.TreeNodes[4].ImageResourceName);
            // The part tree takes the same folder, nested one level deeper under
            // NonSheathingParts.
            Assert.Equal(Res + @"NonSheathingParts\" + folder + @"\Tree\OpeningTree.png", part.TreeNodes[4].ImageResourceName);
            // The free end list shrinks from 4 items to 2 when connections are hidden.
            Assert.Equal(shown ? 4 : 2, sheathing.TreeNodes[7].VerticalListViewItems.Count);
        }

        [Fact]
        public void VisibilityFollowsTheSettingsWithinTheFloorCap()
        {
            // A floor host without OPEN_ALL_TREE already hides L, V and T, so the settings below
            // can only narrow what remains.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var config = new SheathingConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(config);

            // VisibilitySettings is assigned after the tree is built, so the existing nodes and
            // tabs must update in place.
            config.VisibilitySettings = new VisibilitySettingsInfo { IsOuterSheathingVisible = false, IsLConnectionInnerCornerVisible = false, IsOpeningVisible = false };

            // Opening, node 4, goes with IsOpeningVisible = false, while L and T stay hidden
            // because of the floor host.
            Assert.False(vm.TreeNodes[4].IsVisible || vm.TreeNodes[5].IsVisible || vm.TreeNodes[8].IsVisible);
            // The mark and free end nodes stay visible because no flag here turns them off.
            Assert.True(vm.TreeNodes[3].IsVisible && vm.TreeNodes[7].IsVisible);
            // The L tabs run outer-corner-inner, inner-corner-inner, outer-corner-outer,
            // inner-corner-outer. The inner-corner flag hides the second and the outer-sheathing
            // flag hides the last two, leaving true, false, false, false.
            Assert.Equal(new[] { true, false, false, false }, vm.TreeNodes[5].TabsProvider.Select(x => x.IsVisible));
            Assert.Equal(new[] { true, false }, vm.TreeNodes[3].TabsProvider.Select(x => x.IsVisible));
            // Free end tabs 0 and 1 are the ones the floor host hides, as in the theory above;
            // tabs 2 and 3 stay visible.
            Assert.Equal(new[] { false, false, true, true }, vm.TreeNodes[7].TabsProvider.Select(x => x.IsVisible));

            var partConfig = new PartConfigurationVM();
            var part = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(partConfig);
            // For the part tree, the division profile and free end flags must hide node 2 and free
            // end tab 2 while layout node 1 and free end tab 1 stay visible.
            partConfig.VisibilitySettings = new VisibilitySettingsInfo { IsDivisionProfileVisible = false, IsFreeEndConnectionVisible = false };

            Assert.False(part.TreeNodes[2].IsVisible || part.TreeNodes[5].IsVisible || Tab(part, 7, 2).IsVisible);
            Assert.True(part.TreeNodes[1].IsVisible && Tab(part, 7, 1).IsVisible);
        }

        [Fact]
        public void EveryPropertyChangeRefreshesTheTabImagesWithTheConfiguration()
        {
            var config = new PartConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(config);
            // The new base image name must show in TabInnerImage once the configuration raises a
            // property change, here by setting VisibilitySettings.
            Tab(vm, 0, 0).BaseImageName = "Changed";

            config.VisibilitySettings = new VisibilitySettingsInfo();

            // The image path is the base path plus the name plus _2D.png, giving
            // ...SheatingDimensions\Changed_2D.png.
            Assert.EndsWith(@"SheatingDimensions\Changed_2D.png", Tab(vm, 0, 0).TabInnerImage);
        }

        [Fact]
        public void TabBuilderValuesWinOverTheConstructorsAndDataIsSetOnlyWhenGiven()
        {
            // The setters return the builder, so calls chain, and the values they set replace the
            // tab constructor's own.
            var builder = new TreeConfigTabBuilder<CncNailingTab>().SetTagName("T").SetDisplayName("D").SetBaseImagePath(@"p\").SetBaseImageName("n");
            var data = new object();

            // This tab is built before SetDataContext, so Data stays null and no group box caption
            // is set.
            var withoutData = builder.Build();
            // The same builder is used again, so values set earlier carry into the second build.
            var withData = builder.SetDataContext(data).SetGroupBoxDisplayName("G").SetTabOutterImageVisible(true).Build();

            // TabInnerImage joins path, name and _2D.png: p\ plus n gives p\n_2D.png.
            Assert.Equal(new object[] { "T", "D", null, @"p\n_2D.png", null }, new object[] { withoutData.TAG, withoutData.DisplayName, withoutData.GroupBoxDisplayName, withoutData.TabInnerImage, withoutData.Data });
            Assert.Same(data, withData.Data);
            Assert.True(withData.TabOutterImageVisible);
            Assert.Equal("G", withData.GroupBoxDisplayName);
            // A builder with nothing set keeps the image that the tab's constructor chose.
            Assert.Equal(Tabs + @"CNC\CNC_Mark_Tab_2D.png", new TreeConfigTabBuilder<PadsNailingConfigTab>().Build().TabInnerImage);
        }

        [Fact]
        public void AddRemoveTabBuilderBuildsTabsWhoseCommandsCallTheActionsWithinTheirGuards()
        {
            TreeViewTabProviderWithAddRemove added = null, removed = null;
            var data = new object();
            // keepTargetAlive is true because the lambdas capture locals; a weakly held closure
            // could be collected before the commands run and then do nothing.
            var builder = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("T").SetDisplayName("D").SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(x => added = x, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(x => removed = x, true));

            // Two builds from one builder give two distinct tabs, and only the second gets inner
            // image "i".
            var tab = builder.Build();
            var next = builder.SetTabInnerImage("i").Build();
            // Each command passes its own tab to the action, so added and removed show which tab
            // fired.
            tab.AddTabCommand.Execute(null);
            next.RemoveTabCommand.Execute(null);

            // Without SetTabInnerImage, the built tab keeps the siding nailing image.
            Assert.Equal(new object[] { "T", "D", Tabs + @"CNC\SidingNailing_Tab_2D.png", data }, new[] { tab.TAG, tab.DisplayName, tab.TabInnerImage, tab.Data });
            Assert.Equal(new object[] { "T", "i", data }, new[] { next.TAG, next.TabInnerImage, next.Data });
            Assert.Same(tab, added);
            Assert.Same(next, removed);
            // With no guard functions given, both commands stay enabled.
            Assert.True(tab.AddTabCommand.CanExecute(null) && tab.RemoveTabCommand.CanExecute(null));

            // The add action is null and one guard returns false, and the test requires both
            // commands to report disabled.
            var guarded = new TreeViewTabProviderWithAddRemove(null, new WeakAction<TreeViewTabProviderWithAddRemove>(x => removed = x, true),
                new WeakFunc<bool>(() => true, true), new WeakFunc<bool>(() => false, true));
            Assert.False(guarded.AddTabCommand.CanExecute(null) || guarded.RemoveTabCommand.CanExecute(null));
        }

        /// <summary>
        /// Each row gives a tab type, its expected TAG, its caption and its image stem under Tabs;
        /// several connection tabs share the tag PartConnectionSettingsTab.
        /// </summary>
        [Theory]
        [InlineData(typeof(CncNailingTab), "CncNailingTab", "Sheathing CNC Nailing", @"CNC\CNC_Nailing_Tab1")]
        [InlineData(typeof(ElementNamingConfigTab), "ElementIdNameConfigTab", "Element Identification", @"CNC\CNC_Mark_Tab")]
        [InlineData(typeof(SidingTrimmingConfigTab), "SidingTrimmingConfigTab", "Siding Trimming", @"CNC\SidingTrimming_Tab")]
        [InlineData(typeof(FreeStartEndOuter), "PartConnectionSettingsTab", "Start/End Connection, Outer Sheathing", @"EndConnection\Start-End-Connection-Outer\EndConnectionTree_Tab2")]
        [InlineData(typeof(FreeEndStartTabProvider), "PartConnectionSettingsTab", "Free Start", @"EndConnection\Free-End-Outer-Inner\EndConnectionTree_Tab3")]
        [InlineData(typeof(LOuterCornerOuterTabProvider), "PartConnectionSettingsTab", "Outer Corner, Outer Sheathing", @"L\Outer-Corner-Outer-Sheating\LConnectionTree_Tab3")]
        [InlineData(typeof(SheatingMarkOuterTabProvider), "SheatingMarkTab", "Outer Sheathing", @"SheathingLayout\Sheathing_LayoutTree_Tab2")]
        [InlineData(typeof(ConnectionTabProvider), "PartConnectionSettingsTab", "T Connection", @"T\TConnectionTree_Tab1")]
        public void TabsConstructWithTheirTagCaptionAndImage(Type type, string tag, string caption, string image)
        {
            // Activator needs a public parameterless constructor on each listed type.
            var tab = (MouseMoveChangeImageTabBase)Activator.CreateInstance(type);

            // The image path is Tabs plus the stem plus _2D.png, for example Tabs +
            // T\TConnectionTree_Tab1_2D.png.
            Assert.Equal(new[] { tag, caption, Tabs + image + "_2D.png" }, new[] { tab.TAG, tab.DisplayName, tab.TabInnerImage });
        }

        [Fact]
        public void CallerCaptionTabsAndSmartDetailsTabsTakeTheirCaptionsAndLocalizedImages()
        {
            // The language is process-wide state, and the finally block resets it to empty so
            // other tests see the default.
            ConfigAppDomain.SetDesiredLanguage("de");
            try
            {
                // The unknown key must yield the literal "Nesting", while
                // globalCaptionOuterSheating must give "Outer Sheathing" even with the language
                // set to de.
                var nesting = new SheathingNestingConfigTab("noSuchKey", "Nesting", "globalCaptionOuterSheating", "x");
                var interior = new InteriorSheatingNailingTab("globalCaptionInnerSheating", "x", "noSuchKey", "Nailing");
                var point = new PointSideFacesTab(null, null, null, null);

                // The nesting tab has no image, so TabInnerImage stays null.
                Assert.Equal(new[] { "SheathingNestingTab", "Nesting", "Outer Sheathing", null }, new[] { nesting.TAG, nesting.DisplayName, nesting.GroupBoxDisplayName, nesting.TabInnerImage });
                Assert.Equal(new[] { "InteriorSheatingNailingTab", "Inner Sheathing", "Nailing" }, new[] { interior.TAG, interior.DisplayName, interior.GroupBoxDisplayName });
                Assert.Equal("PointSideFacesTab", point.TAG);
                // The smart details images gain the _DE suffix from the language set above.
                Assert.EndsWith(@"SmartDetails\Resources\Images\Tabs\PointSideFacesTree_Tab1_2D_DE.png", point.TabInnerImage);
                Assert.EndsWith(@"Tabs\LineBasedTopBottomFacesTree_Tab1_2D_DE.png", new LineTopBottomBasedCopyTab(null, null, null, null).TabInnerImage);
                Assert.Equal("LineTopBottomBasedCopyTab", new LineTopBottomBasedCopyTab(null, null, null, null).TAG);
            }
            finally
            {
                ConfigAppDomain.SetDesiredLanguage("");
            }
        }

        [Fact]
        public void NamePromptOkClosesWithTrueAndIsRequeriedWhenTheValueChanges()
        {
            var prompt = new GetValueViewModel("Old");
            bool? closed = null;
            var requeried = 0;
            prompt.Close += x => closed = x;
            prompt.OkCommand.CanExecuteChanged += (s, e) => requeried++;

            // A single change to Value must raise CanExecuteChanged exactly once.
            prompt.Value = "New";
            // With a changed and valid value, OK closes the prompt with true.
            prompt.OkCommand.Execute(null);

            Assert.Equal(1, requeried);
            Assert.True(closed);
        }

        [Theory]
        [InlineData("Old", null, "New", true)]
        [InlineData("Old", null, "Old", false)]
        [InlineData("Old", "Default|New", "New", false)]
        [InlineData("Old", "Default", "default", true)]
        [InlineData("Old", null, "a/b", false)]
        [InlineData("Old", null, " ", false)]
        [InlineData("", null, "", false)]
        public void NamePromptOkNeedsANewUnreservedValidFileName(string initial, string reserved, string value, bool ok)
        {
            var prompt = new GetValueViewModel(initial);
            // A null reserved string stays null, so those rows pass null to SetReservedValues.
            prompt.SetReservedValues(reserved?.Split('|'));

            prompt.Value = value;

            Assert.Equal(ok, prompt.OkCommand.CanExecute(null));
        }
    }
}
