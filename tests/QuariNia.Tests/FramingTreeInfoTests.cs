/*
 * Tests for TreeNodesInfoVM, which supplies captions, icon paths, preview image keys and
 * visibility for each node of the framing configuration tree. They cover the host type, the
 * configuration type, the structural material and the static GLOBAL_STATE and GLOBAL_SETTINGS
 * flags. Tests that change those static flags rely on Dispose, which runs after every test, to put
 * them back. Build picks the factory for a configuration type, and SetToTabs reaches the
 * non-public SetTo overload by reflection. Row and DoubleTab are minimal providers that feed
 * SetTabNames a mix of row kinds, including one nested collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB.Structure;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using QuariNia.Revit.FramingExtensions4D.Classes.Mark;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms;
using QuariNia.Wpf.Extensions.ObservableCollections;
using Xunit;
using CT = QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.Config.ConfigurationType;

namespace QuariNia.Tests
{
    /// <summary>
    /// xUnit runs classes of one collection one after another, so tests that write the shared
    /// static flags never overlap with others in "FramingGlobalState".
    /// </summary>
    [Collection("FramingGlobalState")]
    public class FramingTreeInfoTests : IDisposable
    {
        /// <summary>
        /// Pack URI prefix for tree icons; expected paths are built as Tree plus a relative file,
        /// e.g. Tree + @"FloorFrame\Noging.png".
        /// </summary>
        private const string Tree = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\";

        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so flags one test
        /// sets cannot leak into the next; these are the values the tests that set nothing expect.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.STEEL_TOOL = false;
            GLOBAL_STATE.CONCRETE_TOOL = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Maps a configuration type to the factory the production code uses for it; Wood goes
        /// through the constructor, and every type not listed (e.g. CT.Nailer) falls to
        /// GetNailerInfo with ct passed through.
        /// </summary>
        private static TreeNodesInfoVM Build(CT ct, FrameHostType ft)
        {
            switch (ct)
            {
                case CT.Wood: return new TreeNodesInfoVM(ft);
                case CT.WoodLog: return TreeNodesInfoVM.GetLogInfo(ft);
                case CT.Siding: return TreeNodesInfoVM.GetSidingInfo(ft);
                case CT.VerticalSiding: return TreeNodesInfoVM.GetVerticalSidingInfo(ft);
                case CT.Batting: return TreeNodesInfoVM.GetBattenInfo(ft);
                default: return TreeNodesInfoVM.GetNailerInfo(ft, ct);
            }
        }

        private static void SetToTabs(TreeNodesInfoVM info, ObservableCollectionEx<NameIRuleParameterProviderExtended> tabs)
        {
            // The parameter-type array must match exactly so this selects the overload taking
            // ObservableCollectionEx<NameIRuleParameterProviderExtended>; if none matches,
            // GetMethod returns null and the Invoke call throws.
            typeof(TreeNodesInfoVM).GetMethod("SetTo", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { tabs.GetType() }, null)
                .Invoke(info, new object[] { tabs });
        }

        /// <summary>
        /// Only DisplayName is settable, so SetTabNames can rename a Row while TAG, GroupName and
        /// StudsType stay as constructed.
        /// </summary>
        private class Row : IRuleParameterExtendedProvider
        {
            public Row(StudType studType, string tag = null, string displayName = null, string groupName = null)
            {
                StudsType = studType;
                TAG = tag;
                DisplayName = displayName;
                GroupName = groupName;
            }

            public string TAG { get; }
            public string DisplayName { get; set; }
            public string GroupName { get; }
            public StudType StudsType { get; }
        }

        /// <summary>
        /// Exposes a plain list behind RuleParameters so a test can put in parameters whose
        /// ValueObject is anything, including a nested row collection.
        /// </summary>
        private class DoubleTab : DoubleTabOpeningRuleParameterProviderBase
        {
            public List<RuleParameter> Parameters { get; } = new List<RuleParameter>();
            public override IEnumerable<RuleParameter> RuleParameters => Parameters;
        }

        [Fact]
        public void FloorTreeShowsFloorNodesWithFloorCaptionsIconsAndPreviews()
        {
            var info = new TreeNodesInfoVM(FrameHostType.FloorFrame);

            Assert.Equal(FrameHostType.FloorFrame, info.Ft);
            Assert.Equal("Ridge Joist", info.Ridge.DisplayName);
            Assert.Equal("Details on Joists", info.DetailsOnStud.DisplayName);
            Assert.True(info.WindowFraming.IsVisible && info.Ridge.IsVisible && info.FConnection.IsVisible);
            Assert.False(info.DoorFraming.IsVisible || info.LConnection.IsVisible || info.TConnection.IsVisible || info.VConnection.IsVisible);
            Assert.Equal(Tree + @"FloorFrame\Noging.png", info.Nogging.ResourceImage);
            Assert.Equal(Tree + @"FloorFrame\ContinuousNoging.png", info.Nogging2.ResourceImage);
            Assert.Equal("FloorWallFrame", info.CommonSettings.PreviewResourceImage);
            Assert.Equal("FloorOpeningFrame", info.WallFraming.PreviewResourceImage);
            Assert.Equal("FloorWindowFraming", info.WindowFraming.PreviewResourceImage);
            Assert.Equal("Bridging", info.Nogging2.PreviewResourceImage);
            Assert.Equal("Bracing", info.Brace.PreviewResourceImage);
        }

        /// <summary>
        /// On walls steel swaps the nogging icon and preview to Bridging; on roofs the icon stays
        /// the roof one whatever the material, only the preview changes, and door framing is
        /// hidden.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Wood, "Noging.png", "Nogging", true)]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Steel, "Bridging.png", "Bridging", true)]
        [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Wood, @"RoofFrame\Noging.png", "RoofNogging", false)]
        [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Steel, @"RoofFrame\Noging.png", "Bridging", false)]
        public void HostAndMaterialPickNoggingIconPreviewAndDoorVisibility(FrameHostType ft, StructuralMaterialType mt, string icon, string preview, bool door)
        {
            var info = new TreeNodesInfoVM(ft, mt);

            Assert.Equal(Tree + icon, info.Nogging.ResourceImage);
            Assert.Equal(preview, info.Nogging.PreviewResourceImage);
            Assert.Equal(door, info.DoorFraming.IsVisible);
        }

        [Theory]
        [InlineData(FrameHostType.WallFrame, "Wall Framing")]
        [InlineData(FrameHostType.FloorFrame, "Floor Framing")]
        [InlineData(FrameHostType.RoofFrame, "Rafters, Top and Bottom Plates")]
        public void FramingCaptionFollowsTheCurrentHost(FrameHostType current, string caption)
        {
            // The caption follows the global host type, not the constructor argument: the view
            // model is always built with WallFrame here, yet a RoofFrame global gives "Rafters,
            // Top and Bottom Plates".
            GLOBAL_STATE.FRAME_HOST_TYPE = current;

            Assert.Equal(caption, new TreeNodesInfoVM(FrameHostType.WallFrame).WallFraming.DisplayName);
        }

        [Theory]
        [InlineData(FrameHostType.WallFrame, "Horizontal Siding", "Vertical Siding", "Nogging 2", @"Log\Noging.png", true)]
        [InlineData(FrameHostType.FloorFrame, "Transverse Flooring", "Longitudinal Flooring", "Flooring", @"Floor_Flooring\Common_Settings.png", false)]
        [InlineData(FrameHostType.RoofFrame, "Transverse Flooring", "Longitudinal Flooring", "Flooring", @"Roof_Flooring\Common_Settings.png", false)]
        public void SidingTakesFlooringNodesOnFloorsAndRoofs(FrameHostType ft, string nogging, string vertical, string nogging2, string icon, bool lConnection)
        {
            // On floors and roofs siding nodes take flooring captions and icons and LConnection is
            // hidden; on walls they keep siding captions and log icons.
            var info = TreeNodesInfoVM.GetSidingInfo(ft);

            Assert.Equal(CT.Siding, info.Ct);
            Assert.Equal(nogging, info.Nogging.DisplayName);
            Assert.Equal(vertical, info.VerticalNogging.DisplayName);
            Assert.Equal(nogging2, info.Nogging2.DisplayName);
            Assert.Equal(Tree + icon, info.Nogging.ResourceImage);
            Assert.Equal(lConnection, info.LConnection.IsVisible);
            Assert.True(info.CutOpenings.IsVisible && info.HorAdditionalElements.IsVisible);
        }

        [Theory]
        [InlineData(FrameHostType.WallFrame, "Horizontal Nailer", true, "BattenOpeningFrame", @"HorizontalNailer\Noging.png")]
        [InlineData(FrameHostType.FloorFrame, "Horizontal Nailer", false, "BattenFreeEnd", @"Floor_Batten\Noging.png")]
        public void BattenBranchesOnTheHost(FrameHostType ft, string nogging, bool nogging2Visible, string lPreview, string icon)
        {
            // Floor battens hide Nogging2 and use the free-end preview for LConnection, while
            // VConnection keeps the opening-frame preview on both hosts.
            var info = TreeNodesInfoVM.GetBattenInfo(ft);

            Assert.Equal(CT.Batting, info.Ct);
            Assert.Equal(nogging, info.Nogging.DisplayName);
            Assert.Equal(nogging2Visible, info.Nogging2.IsVisible);
            Assert.Equal(lPreview, info.LConnection.PreviewResourceImage);
            Assert.Equal("BattenOpeningFrame", info.VConnection.PreviewResourceImage);
            Assert.Equal(Tree + icon, info.Nogging.ResourceImage);
            Assert.Equal("Vertical Nogging", info.VerticalNogging.DisplayName);
        }

        /// <summary>
        /// Truth table: the nodes are hidden only when the concrete tool is on and OPEN_ALL_TREE is
        /// off, and IsConcreteVisible returns that same result.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheTreeIsOpen(bool concrete, bool openAll, bool visible)
        {
            GLOBAL_STATE.CONCRETE_TOOL = concrete;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;

            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, CT.Nailer);

            Assert.Equal(visible, TreeNodesInfoVM.IsConcreteVisible());
            Assert.Equal(visible, siding.Ridge.IsVisible);
            Assert.Equal(visible, siding.Brace.IsVisible);
            Assert.Equal(visible, siding.Nogging.IsVisible);
            Assert.Equal(visible, nailer.Nogging.IsVisible);
            // In every row the nailer's Nogging2 and TConnection stay visible while its Brace and
            // the log tree's Ridge stay hidden, so only the nodes checked above depend on the
            // flags.
            Assert.True(nailer.Nogging2.IsVisible && nailer.TConnection.IsVisible);
            Assert.False(nailer.Brace.IsVisible || TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).Ridge.IsVisible);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void SetToPushesNodesOntoTabsByTag(bool openAll, bool holesTabVisible)
        {
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;
            var info = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            // The first three tags name tree nodes; "VertHolesElements" matches none, so that tab
            // is left untouched (null name, still visible).
            foreach (var tag in new[] { "CommonSettings", "Bridging", "VerHoleElements", "VertHolesElements" })
            {
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag });
            }

            SetToTabs(info, tabs);

            Assert.Equal("Common Settings", tabs[0].Name);
            Assert.Equal(Tree + @"Log\Common_Settings.png", tabs[0].ImageResourceName);
            Assert.Equal("Wood Log", tabs[1].Name);
            Assert.Equal("Vertical Service Holes", tabs[2].Name);
            // The vertical service holes tab is shown only when OPEN_ALL_TREE is on.
            Assert.Equal(holesTabVisible, tabs[2].IsVisible);
            Assert.Null(tabs[3].Name);
            Assert.True(tabs[3].IsVisible);
        }

        /// <summary>
        /// Examples: a wall Wood king stud gives "WindowFraming_King_Studs", a roof Wood window
        /// with a vertical stud gives "RoofWindowFraming", and a Nailer Ridge with StudType.INVALID
        /// gives "OpeningFrame".
        /// </summary>
        [Theory]
        [InlineData(CT.Wood, FrameHostType.WallFrame, "WindowFraming", StudType.KingStud, "WindowFraming_King_Studs")]
        [InlineData(CT.Wood, FrameHostType.FloorFrame, "OpeningFraming", StudType.TopSupportHeaderStud, "FloorWindowFraming_Header")]
        [InlineData(CT.Wood, FrameHostType.RoofFrame, "DoorFraming", StudType.SillStud, "FloorWindowFraming_Sill")]
        [InlineData(CT.Wood, FrameHostType.RoofFrame, "WindowFraming", StudType.VerticalStud, "RoofWindowFraming")]
        [InlineData(CT.WoodLog, FrameHostType.WallFrame, "DoorFraming", StudType.BottomCripleStud, "LogWallFraming_Bottom_Plate_Cut")]
        [InlineData(CT.Siding, FrameHostType.WallFrame, "Bottom_Plate_Cut", StudType.BottomStud, "LogWallFraming_Bottom_Plate_Cut")]
        [InlineData(CT.VerticalSiding, FrameHostType.WallFrame, "Bottom_Plate__Not_Cut", StudType.BottomStud, "VerticalSidingWallFraming_Bottom_Plate__Not_Cut")]
        [InlineData(CT.Batting, FrameHostType.WallFrame, "Nogging", StudType.NoggingStud, "Horizontal NailerNogging")]
        [InlineData(CT.Nailer, FrameHostType.WallFrame, "Ridge", StudType.INVALID, "OpeningFrame")]
        public void PreviewImageFollowsConfigurationTagAndStudType(CT ct, FrameHostType ft, string tag, StudType studType, string expected)
        {
            Assert.Equal(expected, Build(ct, ft).GetPreviewImage(tag, studType));
        }

        /// <summary>
        /// Expected names, traced: TopStud becomes the material's top member name, an INVALID row
        /// takes its GroupName, NoggingInfoVM indexes 0, 1 and 3 become nogging, nogging II and
        /// nogging IV, NoggingBlockVm index 0 becomes nogging 1, and the double tab keeps "Sill".
        /// </summary>
        [Theory]
        [InlineData(StructuralMaterialType.Wood, "Top Plate", "Nogging")]
        [InlineData(StructuralMaterialType.Steel, "Top Track", "Bridging")]
        public void SetTabNamesRenamesRowsByStudTypeSkippingKeptTagsAndTabs(StructuralMaterialType mt, string top, string nogging)
        {
            // This collection sits inside the double tab's parameter value, so renaming has to
            // reach nested rows: the KingStud row becomes "King Stud", the CustomHeaderSill row
            // stays "Kept", and index 1 becomes nogging II.
            var inner = new ObservableCollectionEx<IRuleParameterExtendedProvider>
            {
                new Row(StudType.KingStud),
                new Row(StudType.KingStud, "CustomHeaderSill", "Kept"),
                new NoggingInfoVM { Index = 1 }
            };
            var doubleTab = new DoubleTab { TAG = "CustomHeaderSill", DisplayName = "Sill", StudsType = StudType.SillStud };
            // A parameter value that is not a row collection must be passed over without error.
            doubleTab.Parameters.Add(new RuleParameter { ValueObject = "not rows" });
            doubleTab.Parameters.Add(new RuleParameter { ValueObject = inner });
            var rows = new IRuleParameterExtendedProvider[]
            {
                new Row(StudType.TopStud), new Row(StudType.INVALID, groupName: "Group"), new Row(StudType.TopStud, "CustomDisplayName", "Mine"),
                new NoggingInfoVM { Index = 0 }, new NoggingInfoVM { Index = 1 }, new NoggingInfoVM { Index = 3 }, new NoggingBlockVm { Index = 0 },
                doubleTab
            };
            var tab = new NameIRuleParameterProviderExtended { TAG = "WallFraming" };
            // Rows under a DetailsOnStud tab are not renamed, which the "Untouched" check below
            // confirms.
            var skipped = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" };
            foreach (var row in rows)
            {
                tab.RuleParamProvider.Add(row);
            }
            skipped.RuleParamProvider.Add(new Row(StudType.TopStud, displayName: "Untouched"));

            var info = new TreeNodesInfoVM(FrameHostType.WallFrame, mt);
            // The null entry checks that SetTabNames passes over missing tabs.
            info.SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { null, tab, skipped }, mt);
            // A second pass over the same tab must give the same names, e.g. a suffix such as "
            // II" is not added twice.
            info.SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { tab }, mt);

            Assert.Equal(new[] { top, "Group", "Mine", nogging, nogging + " II", nogging + " IV", nogging + " 1", "Sill" },
                rows.Select(x => x.DisplayName));
            Assert.Equal(new[] { "King Stud", "Kept", nogging + " II" }, inner.Select(x => x.DisplayName));
            Assert.Equal("Untouched", skipped.RuleParamProvider[0].DisplayName);
        }
    }
}
