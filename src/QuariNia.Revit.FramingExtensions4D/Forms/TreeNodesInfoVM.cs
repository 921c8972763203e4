/*
 * Builds the presentation data for a framing settings tree, meaning each node's display name, icon
 * pack URI, preview image key and visibility, and applies it to the tabs the tree shows. The data
 * varies with host type (wall, floor or roof), structural material and configuration type (wood,
 * log, siding, vertical siding, batten or nailer). The static Get*Info factories start from a
 * fresh instance and layer overrides on it, and some chain together: vertical siding builds on
 * siding, which builds on log, which builds on a wall-host instance. The host-type constructor
 * builds a floor or roof template and adopts that template's node objects through SetTo.
 * Afterwards SetTo with a tab collection copies names, icons and visibility onto matching tabs by
 * tag, SetTabNames relabels rule parameters, and GetPreviewImage turns a tab tag and stud type
 * into a preview key using Ct and Ft.
 */
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using QuariNia.Revit.FramingExtensions4D.Classes.Mark;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms.RP;
using QuariNia.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;

namespace QuariNia.Revit.FramingExtensions4D.Forms;

/// <summary>
/// Holds one TreeNodeInfoVM per tree node, plus the host type and configuration type that decide
/// which preview prefixes and parameter names apply. Everything is mutable, and once
/// SetTo(TreeNodesInfoVM) has run, two instances share the same node objects.
/// </summary>
public class TreeNodesInfoVM
{
    /// <summary>
    /// Starts as FloorFrame, so an instance made only by the parameterless constructor reports a
    /// floor host until a factory or the host-type constructor assigns Ft. GetPreviewImage reads
    /// this value only when Ct is Wood.
    /// </summary>
    private FrameHostType _ft = FrameHostType.FloorFrame;

    /// <summary>
    /// Field initializers run before either constructor body, so every instance starts with these
    /// icons from the root Tree folder. The factory methods then point most of them at host- or
    /// configuration-specific subfolders.
    /// </summary>
    private TreeNodeInfoVM _commonSettings = new(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png",
        "CommonSettings", "WallFrame");

    /// <summary>
    /// The literal caption is only a starting value, because the parameterless constructor always
    /// replaces this node's display name using the global frame host state.
    /// </summary>
    private TreeNodeInfoVM _wallFraming = new("Wall Framing",
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png",
        "WallFraming", "OpeningFrame");

    private TreeNodeInfoVM _windowFraming = new(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Window_Framing.png",
        "WindowFraming", "WindowFraming");

    private TreeNodeInfoVM _doorFraming = new(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Door_Framing.png",
        "DoorFraming", "DoorFraming");

    private TreeNodeInfoVM _openingFraming = new(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Opening_Framing.png",
        "OpeningFraming", "OpeningFrame");

    /// <summary>
    /// The English captions of the L and T connection nodes are replaced with localized strings in
    /// the parameterless constructor, so they are never what the tree finally shows.
    /// </summary>
    private TreeNodeInfoVM _lConnection = new("L Connection",
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\L_Connections.png",
        "LConnection", "OpeningFrame");

    private TreeNodeInfoVM _tConnection = new("T Connection",
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\T_Connections.png",
        "TConnection", "OpeningFrame");

    private TreeNodeInfoVM _fConnection = new(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Free_End_Connection.png",
        "FConnection", "OpeningFrame");

    private TreeNodeInfoVM _vConnection = new(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\V_Connections.png",
        "VConnection", "OpeningFrame");

    private TreeNodeInfoVM _ridge = new(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Ridge.png",
        "Ridge", "OpeningFrame");

    /// <summary>
    /// Both nogging nodes start with the same icon. The host-type constructor swaps them to
    /// bridging icons for steel, and for non-wall hosts it moves them to a folder named after the
    /// host type.
    /// </summary>
    private TreeNodeInfoVM _nogging = new(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png",
        "Nogging", "Nogging");

    private TreeNodeInfoVM _nogging2 = new(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png",
        "Nogging", "Bridging");

    /// <summary>
    /// Several nodes from here down are built with the same third argument, "Nogging", which is
    /// also the value the steel branch writes to TAG. Tab matching in the private SetTo uses
    /// hard-coded tab tags and never reads this value.
    /// </summary>
    private TreeNodeInfoVM _verticalNogging = new(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\SecondaryNoging.png",
        "Nogging", "SecondaryNoggingNotAlternating");

    private TreeNodeInfoVM _cutOpenings = new(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\CutOpenings.png",
        "Nogging", "HorizontalServiceHoles");

    private TreeNodeInfoVM _horAdditionalElements = new(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddHor.png",
        "Nogging", "AddHorElement");

    private TreeNodeInfoVM _vertHolesElements = new(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png",
        "Nogging", "AddVerHoles");

    /// <summary>
    /// This node shares VerticalHoles.png with _vertHolesElements at the root. The floor and roof
    /// factories give it DetailsOnHorizontal.png instead.
    /// </summary>
    private TreeNodeInfoVM _detailsOnStud = new(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png",
        "Nogging", "AddDetailsonHorizontal");

    private TreeNodeInfoVM _detailsOnHorElements = new(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png",
        "Nogging", "AddDetailsonHorizontal");

    private TreeNodeInfoVM _verAdditionalElements = new(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddVer.png",
        "Nogging", "AddVerElement");

    private TreeNodeInfoVM _brace = new(FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
        @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bracing.png",
        "Brace", "Bracing");

    /// <summary>
    /// This field has no initializer, so it holds the enum's default value until a factory or SetTo
    /// assigns it. GetPreviewImage chooses its prefix from it, and SetTabNames passes it to the
    /// name lookup.
    /// </summary>
    private Config.ConfigurationType ct;


    /// <summary>
    /// This is a plain pass-through. Changing Ft after construction does not recompute icons,
    /// captions or visibility. It only affects GetPreviewImage.
    /// </summary>
    public FrameHostType Ft
    {
        get => _ft;
        set => _ft = value;
    }

    /// <summary>
    /// Assigning Ct alone changes only GetPreviewImage prefixes and later SetTabNames lookups. The
    /// icons and visibility stay as the building factory left them.
    /// </summary>
    public Config.ConfigurationType Ct
    {
        get => ct;
        set => ct = value;
    }

    /// <summary>
    /// Each node property is settable so that SetTo can swap whole node objects between instances.
    /// These setters assign references and copy no fields.
    /// </summary>
    public TreeNodeInfoVM CommonSettings
    {
        get => _commonSettings;
        set => _commonSettings = value;
    }

    public TreeNodeInfoVM WallFraming
    {
        get => _wallFraming;
        set => _wallFraming = value;
    }

    public TreeNodeInfoVM WindowFraming
    {
        get => _windowFraming;
        set => _windowFraming = value;
    }

    public TreeNodeInfoVM DoorFraming
    {
        get => _doorFraming;
        set => _doorFraming = value;
    }

    public TreeNodeInfoVM OpeningFraming
    {
        get => _openingFraming;
        set => _openingFraming = value;
    }

    public TreeNodeInfoVM LConnection
    {
        get => _lConnection;
        set => _lConnection = value;
    }

    public TreeNodeInfoVM TConnection
    {
        get => _tConnection;
        set => _tConnection = value;
    }

    public TreeNodeInfoVM FConnection
    {
        get => _fConnection;
        set => _fConnection = value;
    }

    public TreeNodeInfoVM VConnection
    {
        get => _vConnection;
        set => _vConnection = value;
    }

    public TreeNodeInfoVM Ridge
    {
        get => _ridge;
        set => _ridge = value;
    }

    public TreeNodeInfoVM Nogging
    {
        get => _nogging;
        set => _nogging = value;
    }

    public TreeNodeInfoVM Nogging2
    {
        get => _nogging2;
        set => _nogging2 = value;
    }

    public TreeNodeInfoVM VerticalNogging
    {
        get => _verticalNogging;
        set => _verticalNogging = value;
    }

    public TreeNodeInfoVM CutOpenings
    {
        get => _cutOpenings;
        set => _cutOpenings = value;
    }

    public TreeNodeInfoVM HorAdditionalElements
    {
        get => _horAdditionalElements;
        set => _horAdditionalElements = value;
    }

    public TreeNodeInfoVM VertHolesElements
    {
        get => _vertHolesElements;
        set => _vertHolesElements = value;
    }

    public TreeNodeInfoVM DetailsOnStud
    {
        get => _detailsOnStud;
        set => _detailsOnStud = value;
    }

    public TreeNodeInfoVM DetailsOnHorElements
    {
        get => _detailsOnHorElements;
        set => _detailsOnHorElements = value;
    }

    public TreeNodeInfoVM VerAdditionalElements
    {
        get => _verAdditionalElements;
        set => _verAdditionalElements = value;
    }

    public TreeNodeInfoVM Brace
    {
        get => _brace;
        set => _brace = value;
    }

    /// <summary>
    /// Runs the parameterless constructor first. For a floor or roof host it then builds the
    /// matching template and adopts that template's nodes, Ct and Ft through SetTo, which drops the
    /// nodes this instance got from its field initializers. A wall host keeps its own nodes and
    /// leaves Ct unset. Material and host then adjust the nogging icons. Example: ft=RoofFrame with
    /// mt=Wood gives roof icons, Ct=Wood, and nogging icons under Tree\RoofFrame.
    /// </summary>
    public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
    {
        // Ft is set first, but for non-wall hosts SetTo then writes the template's Ft over it. A
        // host that is neither wall nor roof therefore ends with Ft=FloorFrame.
        Ft = ft;
        // Wall hosts skip the template entirely. Inside the block, only RoofFrame selects the roof
        // template, and every other value falls through to the floor template.
        if (ft != FrameHostType.WallFrame)
        {
            switch (ft)
            {
                case FrameHostType.RoofFrame:
                    GetRoofInfo().SetTo(this);
                    break;
                default:
                    GetFloorInfo().SetTo(this);
                    break;
            }
        }

        // For steel, both nogging nodes get the bridging icon and the "Nogging" TAG, and the first
        // node also gets the Bridging preview key. This runs after the template copy, so it acts
        // on the adopted nodes.
        if (mt == StructuralMaterialType.Steel)
        {
            _nogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
            _nogging.TAG = "Nogging";
            _nogging.PreviewResourceImage = "Bridging";

            _nogging2.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
            _nogging2.TAG = "Nogging";
        }

        // This runs for every host and material. It replaces any prefixed key that GetFloorInfo or
        // GetRoofInfo gave Nogging2, so the Floor- or Roof-prefixed key becomes plain Bridging.
        _nogging2.PreviewResourceImage = "Bridging";


        // For non-wall hosts the nogging icons move to a folder named by the enum's text. This
        // overrides both the template icons and the steel bridging icons. FloorFrame, for example,
        // yields ...\Tree\FloorFrame\Noging.png and ...\Tree\FloorFrame\ContinuousNoging.png.
        if (ft is not FrameHostType.WallFrame)
        {
            var path = ft.ToString();
            _nogging.ResourceImage = $@"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\{path}\Noging.png";
            _nogging2.ResourceImage = $@"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\{path}\ContinuousNoging.png";
        }
        
    }

    /// <summary>
    /// Reads global state while constructing, so the wall framing caption reflects the host and
    /// roof mode that are current when the instance is created. It does not follow later changes to
    /// that state.
    /// </summary>
    public TreeNodesInfoVM()
    {
        _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " +
                                   FramingLocalizationUtils.GetString("globalCaptionFraming", "");

        // In roof mode, a dedicated roof caption replaces the composed "host + Framing" caption
        // entirely instead of adding to it.
        if (GLOBAL_STATE.IsRoof())
        {
            _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
        }

        // These replace the literal captions from the field initializers. VConnection gets the
        // same key its initializer already used, while FConnection switches from the free-end key
        // to the F-connection key.
        LConnection.DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
        TConnection.DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
        VConnection.DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
        FConnection.DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
    }

    /// <summary>
    /// Builds the wood floor template. It starts from the parameterless constructor, points every
    /// node icon into Tree\FloorFrame, swaps in floor captions, hides the door and the L, T and V
    /// connection nodes, shows window and ridge, and prefixes preview keys with Floor. The
    /// host-type constructor calls this for every non-wall, non-roof host and adopts the result.
    /// </summary>
    public static TreeNodesInfoVM GetFloorInfo()
    {
        var TreeInfo = new TreeNodesInfoVM();
        TreeInfo.Ft = FrameHostType.FloorFrame;
        TreeInfo.Ct = Config.ConfigurationType.Wood;

        // These are WPF pack URIs into this assembly's resources. A misspelled folder or file only
        // shows up when the image is loaded, not here.
        TreeInfo.CommonSettings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
        TreeInfo.WallFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
        TreeInfo.WindowFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
        TreeInfo.DoorFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
        TreeInfo.OpeningFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
        TreeInfo.LConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
        TreeInfo.TConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
        TreeInfo.FConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
        TreeInfo.VConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
        TreeInfo.Ridge.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
        TreeInfo.Nogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
        TreeInfo.Brace.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
        TreeInfo.HorAdditionalElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";

        TreeInfo.VerAdditionalElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
        TreeInfo.CutOpenings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";

        TreeInfo.DetailsOnHorElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
        TreeInfo.DetailsOnStud.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
        TreeInfo.VertHolesElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

        // CommonSettings gets its preview key set outright instead of prefixed, so it is not part
        // of the prefix pass below.
        TreeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
        TreeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
        TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
        TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
        TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
        TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
        TreeInfo.WindowFraming.IsVisible = true;
        TreeInfo.DoorFraming.IsVisible = false;
        TreeInfo.Ridge.IsVisible = true;
        TreeInfo.LConnection.IsVisible = false;
        TreeInfo.TConnection.IsVisible = false;
        TreeInfo.VConnection.IsVisible = false;
        TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
        // The pass below prefixes whatever key each node already holds, so a node holding
        // OpeningFrame becomes FloorOpeningFrame. Brace is reassigned to its own value, and
        // CutOpenings plus the additional-element, hole and detail nodes are not prefixed.
        var prefix = "Floor";

        TreeInfo.WallFraming.PreviewResourceImage = prefix + TreeInfo.WallFraming.PreviewResourceImage;
        TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
        TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
        TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
        TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
        TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
        TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
        TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
        TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
        TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
        TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
        TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;
        TreeInfo.Brace.PreviewResourceImage = TreeInfo.Brace.PreviewResourceImage;
        return TreeInfo;
    }

    /// <summary>
    /// Mirrors GetFloorInfo with the RoofFrame folder and the Roof preview prefix. It reuses the
    /// floor localization keys for captions and the same visibility choices. Because Ct is Wood and
    /// Ft is RoofFrame, GetPreviewImage still picks the Floor prefix for stud previews on this
    /// instance.
    /// </summary>
    public static TreeNodesInfoVM GetRoofInfo()
    {
        var TreeInfo = new TreeNodesInfoVM();
        TreeInfo.Ft = FrameHostType.RoofFrame;
        TreeInfo.Ct = Config.ConfigurationType.Wood;

        TreeInfo.CommonSettings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
        TreeInfo.WallFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
        TreeInfo.WindowFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
        TreeInfo.DoorFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
        TreeInfo.OpeningFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
        TreeInfo.LConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
        TreeInfo.TConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
        TreeInfo.FConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
        TreeInfo.VConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
        TreeInfo.Ridge.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
        TreeInfo.Nogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Noging.png";
        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
        TreeInfo.Brace.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Bracing.png";
        TreeInfo.HorAdditionalElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddHor.png";

        TreeInfo.VerAdditionalElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
        TreeInfo.CutOpenings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";

        TreeInfo.DetailsOnHorElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
        TreeInfo.DetailsOnStud.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
        TreeInfo.VertHolesElements.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";

        TreeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
        TreeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
        TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
        TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
        TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
        TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
        TreeInfo.WindowFraming.IsVisible = true;
        TreeInfo.DoorFraming.IsVisible = false;
        TreeInfo.Ridge.IsVisible = true;
        TreeInfo.LConnection.IsVisible = false;
        TreeInfo.TConnection.IsVisible = false;
        TreeInfo.VConnection.IsVisible = false;
        TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
        var prefix = "Roof";

        TreeInfo.WallFraming.PreviewResourceImage = prefix + TreeInfo.WallFraming.PreviewResourceImage;
        TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
        TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
        TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
        TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
        TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
        TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
        TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
        TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
        TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
        TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
        TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;
        TreeInfo.Brace.PreviewResourceImage = TreeInfo.Brace.PreviewResourceImage;
        return TreeInfo;
    }

    /// <summary>
    /// Builds the wood-log tree on a wall-host instance, so no floor or roof template is applied,
    /// and the default wood material keeps the steel branch out. Icons come from Tree\Log, most
    /// preview keys become LogOpeningFrame, the connection nodes are shown, and ridge, brace, cut
    /// openings and the detail and hole nodes are hidden. GetSidingInfo builds on this result.
    /// </summary>
    public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
    {
        // The WallFrame constructor leaves Ft at WallFrame and Ct unset, and the next line assigns
        // Ct.
        var TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
        TreeInfo.Ct = Config.ConfigurationType.WoodLog;

        TreeInfo.CommonSettings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
        TreeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
        TreeInfo.WallFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
        TreeInfo.WindowFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
        TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.DoorFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
        TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.OpeningFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
        TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.LConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\L_Connections.png";
        TreeInfo.TConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\T_Connections.png";
        TreeInfo.FConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
        TreeInfo.VConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\V_Connections.png";
        TreeInfo.Ridge.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Ridge.png";
        TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.Nogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
        TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
        TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
        // A literal, unlocalized caption. GetSidingInfo replaces it with a localized one when it
        // builds on this tree.
        TreeInfo.Nogging.DisplayName = "Wood Log";
        TreeInfo.Brace.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Bracing.png";
        TreeInfo.Brace.IsVisible = false;

        TreeInfo.Ridge.IsVisible = false;
        TreeInfo.LConnection.IsVisible = true;
        TreeInfo.TConnection.IsVisible = true;
        TreeInfo.VConnection.IsVisible = true;

        TreeInfo.FConnection.IsVisible = true;

        TreeInfo.CutOpenings.IsVisible = false;
        TreeInfo.HorAdditionalElements.IsVisible = true;
        TreeInfo.DetailsOnStud.IsVisible = false;
        TreeInfo.VerAdditionalElements.IsVisible = true;
        TreeInfo.VertHolesElements.IsVisible = false;
        TreeInfo.DetailsOnHorElements.IsVisible = false;
        // This later assignment replaces the LogOpeningFrame key given to DoorFraming above, so
        // the door node previews the cut bottom plate.
        TreeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
        TreeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

        return TreeInfo;
    }

    /// <summary>
    /// Builds a wall-host tree with icons from Tree\Nail and the caller's configuration type in Ct.
    /// Unlike the log builder, it sets only CommonSettings' preview key and leaves the others at
    /// their constructor values.
    /// </summary>
    public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
    {
        var TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
        TreeInfo.Ct = cf;
        TreeInfo.CommonSettings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
        TreeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
        TreeInfo.WallFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
        TreeInfo.WindowFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
        TreeInfo.DoorFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
        TreeInfo.OpeningFraming.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
        TreeInfo.LConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
        TreeInfo.TConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
        TreeInfo.FConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
        TreeInfo.VConnection.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
        TreeInfo.Ridge.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Ridge.png";
        TreeInfo.Nogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
        TreeInfo.Brace.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Bracing.png";
        TreeInfo.Brace.IsVisible = false;

        // Horizontal nogging visibility follows the concrete-tool rule, while the second nogging
        // node is always shown.
        TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(TreeInfo.Ct);
        TreeInfo.Nogging2.IsVisible = true;
        TreeInfo.TConnection.IsVisible = false;

        // The detail, hole and cut-opening nodes are hidden, and both additional-element nodes are
        // shown for nailer trees.
        TreeInfo.DetailsOnStud.IsVisible = false;
        TreeInfo.CutOpenings.IsVisible = false;
        TreeInfo.HorAdditionalElements.IsVisible = true;
        TreeInfo.VerAdditionalElements.IsVisible = true;
        TreeInfo.VertHolesElements.IsVisible = false;
        TreeInfo.DetailsOnHorElements.IsVisible = false;
        TreeInfo.TConnection.IsVisible = true;

        return TreeInfo;
    }

    /// <summary>
    /// Layers on GetSidingInfo, so the chain runs vertical siding over siding over log over a
    /// wall-host instance. Ct is overwritten at each step and ends as VerticalSiding, which
    /// GetPreviewImage maps to the VerticalSiding prefix. Visibility is whatever the siding builder
    /// chose for the given host.
    /// </summary>
    public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
    {
        var TreeInfo = GetSidingInfo(ft);
        TreeInfo.Ct = Config.ConfigurationType.VerticalSiding;

        TreeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
        TreeInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
        TreeInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        TreeInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        TreeInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        // Doors preview the cut bottom plate under the VerticalSiding key family, while the
        // opening and connection nodes share the VerticalSidingOpeningFrame key.
        TreeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
        TreeInfo.Nogging2.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

        TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

        TreeInfo.VerticalNogging.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

        // CommonSettings takes the vertical nogging icon here, replacing the log icon inherited
        // through GetSidingInfo.
        TreeInfo.CommonSettings.ResourceImage =
            @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

        return TreeInfo;
    }

    /// <summary>
    /// Builds the siding tree on top of GetLogInfo. Wall hosts keep log-style icons with
    /// vertical-siding icons for the nogging nodes. Floor and roof hosts are rebuilt as flooring,
    /// with icons under Floor_Flooring or Roof_Flooring and transverse and longitudinal flooring
    /// captions. The visibility steps after the branch apply to every host and run last.
    /// </summary>
    public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
    {
        var TreeInfo = GetLogInfo(ft);
        TreeInfo.Ct = Config.ConfigurationType.Siding;

        TreeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        // The second argument is the text passed along with the key, and it is the only place here
        // that passes a non-empty one.
        TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
        TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
        // Wall hosts take the else branch and every other host takes this one. Only RoofFrame
        // picks Roof and the rest pick Floor, so the paths become, for example,
        // ...\Tree\Floor_Flooring\Common_Settings.png.
        if (ft != FrameHostType.WallFrame)
        {
            var floorRoofPreffix = "Floor";
            if (ft == FrameHostType.RoofFrame)
            {
                floorRoofPreffix = "Roof";
            }

            // The verbatim part ends with a backslash and the suffix uses an escaped backslash,
            // which gives exactly one separator on each side of the flooring folder name.
            TreeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Common_Settings.png";
            TreeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
            TreeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Window_Framing.png";
            TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.DoorFraming.ResourceImage = @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                                                 floorRoofPreffix + "_Flooring\\Door_Framing.png";
            TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Opening_Framing.png";
            TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Ridge.png";
            // Both nogging nodes reuse the flooring Common_Settings icon and the LogOpeningFrame
            // preview. Their captions are set further down, after the visibility choices.
            TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Common_Settings.png";
            TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Common_Settings.png";
            TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\FLFlooring.png";
            // A literal caption for the second nogging node. Unlike the first, it is not passed
            // through the localization lookup.
            TreeInfo.Nogging2.DisplayName = "Flooring";
            TreeInfo.Brace.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Flooring\\Bracing.png";

            TreeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
            TreeInfo.WallFraming.IsVisible = true;
            TreeInfo.WindowFraming.IsVisible = true;
            TreeInfo.DoorFraming.IsVisible = false;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.FConnection.IsVisible = true;
            // Ridge visibility is also assigned after the branch using the same check, so the
            // later assignment is the one that counts.
            TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            TreeInfo.VConnection.IsVisible = false;
            TreeInfo.TConnection.IsVisible = false;

            TreeInfo.Nogging2.IsVisible = true;
            TreeInfo.Brace.IsVisible = false;
            TreeInfo.VerticalNogging.IsVisible = true;
            TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(TreeInfo.Ct);
            TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
            TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
            // The additional-element and cut-opening icons come from the FloorFrame or RoofFrame
            // folder, not the flooring folder, so they match the plain floor and roof trees.
            TreeInfo.VerAdditionalElements.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "Frame\\AddVer.png";
            TreeInfo.HorAdditionalElements.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "Frame\\AddHor.png";

            TreeInfo.CutOpenings.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "Frame\\CutOpenings.png";
        }
        else
        {
            // The wall-host siding branch keeps the log layout but switches the vertical nogging
            // node to siding icons and previews, and gives the second nogging node the
            // NoggingNotAlternating preview.
            TreeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

            TreeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
            TreeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            TreeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            TreeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            TreeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // All three wall connection nodes are shown here, and the V connection keeps the
            // visibility the log builder gave it.
            TreeInfo.LConnection.IsVisible = true;
            TreeInfo.FConnection.IsVisible = true;
            TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            TreeInfo.TConnection.IsVisible = true;
        }

        // These run after both branches and so override any branch value for these nodes. Cut
        // openings and additional elements are shown, while ridge and brace depend on the
        // concrete-tool check.
        TreeInfo.CutOpenings.IsVisible = true;
        TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
        TreeInfo.HorAdditionalElements.IsVisible = true;
        TreeInfo.VerAdditionalElements.IsVisible = true;
        TreeInfo.Brace.IsVisible = IsBraceVisible(TreeInfo.Ct);
        TreeInfo.DetailsOnStud.IsVisible = false;
        TreeInfo.VertHolesElements.IsVisible = false;
        TreeInfo.DetailsOnHorElements.IsVisible = false;
        return TreeInfo;
    }

    /// <summary>
    /// Ridge, brace and horizontal-nogging visibility all return the concrete-tool check, so these
    /// nodes hide together when a concrete tool runs without the open-all override.
    /// </summary>
    private static bool IsRidgeVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    private static bool IsBraceVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    /// <summary>
    /// Returns true whenever no concrete tool is active. With one active, it returns true only if
    /// the open-all-tree setting is on. For example, a concrete tool with OPEN_ALL_TREE off gives
    /// false.
    /// </summary>
    public static bool IsConcreteVisible()
    {
        return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE; 
    }

    /// <summary>
    /// Builds the batten tree on top of GetSidingInfo, so siding and log settings are the base.
    /// Preview keys move to the Batten family. Floor and roof hosts get icons from Floor_Batten or
    /// Roof_Batten, while wall hosts get horizontal nailer icons and captions. The vertical nogging
    /// caption is set last for both.
    /// </summary>
    public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
    {
        var TreeInfo = GetSidingInfo(ft);
        TreeInfo.Ct = Config.ConfigurationType.Batting;

        TreeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        TreeInfo.Nogging.DisplayName = "Horizontal Siding";
        // Assignment is right-associative, so the single string flows back through the chain. All
        // ten listed preview keys become BattenOpeningFrame, and CommonSettings, Ridge and Brace
        // are left out.
        TreeInfo.WindowFraming.PreviewResourceImage = TreeInfo.DoorFraming.PreviewResourceImage =
            TreeInfo.OpeningFraming.PreviewResourceImage = TreeInfo.Nogging.PreviewResourceImage =
                TreeInfo.Nogging2.PreviewResourceImage = TreeInfo.VerticalNogging.PreviewResourceImage =
                    TreeInfo.LConnection.PreviewResourceImage = TreeInfo.TConnection.PreviewResourceImage =
                        TreeInfo.FConnection.PreviewResourceImage = TreeInfo.VConnection.PreviewResourceImage =
                            "BattenOpeningFrame";

        // As in GetSidingInfo, only RoofFrame selects the Roof folder and every other non-wall
        // host uses the Floor folder.
        if (ft != FrameHostType.WallFrame)
        {
            var floorRoofPreffix = "Floor";
            if (ft == FrameHostType.RoofFrame)
            {
                floorRoofPreffix = "Roof";
            }

            TreeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Common_Settings.png";
            TreeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Window_Framing.png";
            TreeInfo.DoorFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Door_Framing.png";
            TreeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Opening_Framing.png";
            TreeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Ridge.png";
            TreeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Noging.png";
            TreeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Noging.png";
            // The vertical nogging icon comes from the FloorFrame or RoofFrame folder, not the
            // batten folder.
            TreeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "Frame\\ContinuousNoging.png";
            TreeInfo.Brace.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" +
                floorRoofPreffix + "_Batten\\Bracing.png";

            TreeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
            TreeInfo.Nogging.DisplayName = "Horizontal Nailer";
            // L, T and F connections switch to BattenFreeEnd, overriding the chained key above. V
            // connection keeps BattenOpeningFrame.
            TreeInfo.LConnection.PreviewResourceImage = TreeInfo.TConnection.PreviewResourceImage =
                TreeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
            TreeInfo.WallFraming.IsVisible = true;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.FConnection.IsVisible = true;
            TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            TreeInfo.TConnection.IsVisible = false;
            // The second nogging node is hidden for floor and roof batten trees, while the siding
            // builder had shown it.
            TreeInfo.Nogging2.IsVisible = false;
            TreeInfo.VerticalNogging.IsVisible = true;
        }
        else
        {
            // Wall hosts take log-style vertical nogging icons and horizontal nailer icons and
            // captions, and CommonSettings shares the nailer nogging icon.
            TreeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
            TreeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
            TreeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            TreeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
            TreeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
            TreeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/QuariNia.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

            TreeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
            TreeInfo.LConnection.IsVisible = true;
            TreeInfo.FConnection.IsVisible = true;
            TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
        }

        // Applies to both branches and replaces the vertical siding or longitudinal flooring
        // caption inherited from GetSidingInfo.
        TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
        return TreeInfo;
    }


    /// <summary>
    /// Copies Ct, Ft and all twenty node references onto the target, so afterwards both instances
    /// point at the same node objects and an edit through either one shows in both. A null target
    /// is ignored.
    /// </summary>
    public void SetTo(TreeNodesInfoVM TreeInfo)
    {
        if (TreeInfo != null)
        {
            TreeInfo.Ct = Ct;
            TreeInfo.Ft = Ft;
            TreeInfo.CommonSettings = CommonSettings;
            TreeInfo.WallFraming = WallFraming;
            TreeInfo.WindowFraming = WindowFraming;
            TreeInfo.DoorFraming = DoorFraming;
            TreeInfo.OpeningFraming = OpeningFraming;
            TreeInfo.LConnection = LConnection;
            TreeInfo.TConnection = TConnection;
            TreeInfo.FConnection = FConnection;
            TreeInfo.VConnection = VConnection;
            TreeInfo.Ridge = Ridge;
            TreeInfo.Nogging = Nogging;
            TreeInfo.Nogging2 = Nogging2;
            TreeInfo.VerticalNogging = VerticalNogging;
            TreeInfo.Brace = Brace;
            TreeInfo.CutOpenings = CutOpenings;
            TreeInfo.HorAdditionalElements = HorAdditionalElements;
            TreeInfo.VerAdditionalElements = VerAdditionalElements;
            TreeInfo.VertHolesElements = VertHolesElements;
            TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
            TreeInfo.DetailsOnStud = DetailsOnStud;
        }
    }

    /// <summary>
    /// Pushes this instance's node data onto the tree tabs by tag. Each lookup has its own try so
    /// that one failing tag does not stop the others. If the collection is null, each
    /// FirstOrDefault throws and is swallowed, and nothing changes.
    /// </summary>
    internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
    {
        try
        {
            try
            {
                // FirstOrDefault updates only the first tab with the tag. A missing tag yields
                // null, which the private SetTo skips.
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings");
                SetTo(Item, CommonSettings);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming");
                SetTo(Item, WallFraming);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming");
                SetTo(Item, WindowFraming);
            }
            catch
            {
            }


            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming");
                SetTo(Item, DoorFraming);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming");
                SetTo(Item, OpeningFraming);
            }
            catch
            {
            }


            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "LConnection");
                SetTo(Item, LConnection);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "TConnection");
                SetTo(Item, TConnection);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "FConnection");
                SetTo(Item, FConnection);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "VConnection");
                SetTo(Item, VConnection);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Ridge");
                SetTo(Item, Ridge);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Nogging");
                SetTo(Item, Nogging);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2");
                SetTo(Item, Nogging2);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging");
                SetTo(Item, VerticalNogging);
            }
            catch
            {
            }

            // Tabs tagged Bridging and Bridging2 receive the same node data as the Nogging and
            // Nogging2 tabs, so a tree holding either tag gets the nogging names and icons.
            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Bridging");
                SetTo(Item, Nogging);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2");
                SetTo(Item, Nogging2);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings");
                SetTo(Item, CutOpenings);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "Brace");
                SetTo(Item, Brace);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements");
                SetTo(Item, HorAdditionalElements);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements");
                SetTo(Item, VerAdditionalElements);
            }
            catch
            {
            }

            // The tab tag here is VerHoleElements, which differs from the property name
            // VertHolesElements.
            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements");
                SetTo(Item, VertHolesElements);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements");
                SetTo(Item, DetailsOnHorElements);
            }
            catch
            {
            }

            try
            {
                var Item = TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud");
                SetTo(Item, DetailsOnStud);
            }
            catch
            {
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Copies the node's caption and icon onto the tab, and its visibility unless the open-all
    /// setting is on. If nodeInfo is null, the first read throws before any assignment, so the tab
    /// is left unchanged.
    /// </summary>
    private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
    {
        try
        {
            if (realNode != null)
            {
                realNode.Name = nodeInfo.DisplayName;
                realNode.ImageResourceName = nodeInfo.ResourceImage;
                // With OPEN_ALL_TREE on, tabs keep whatever visibility they already had, which
                // overrides every IsVisible choice the factories made.
                if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    realNode.IsVisible = nodeInfo.IsVisible;
                }
               
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns a preview key built from a prefix chosen by Ct (and by Ft for wood) and a name
    /// chosen by tab tag and stud type. For example, Ct=WoodLog with tag DoorFraming and KingStud
    /// gives LogDoorFraming_King_Studs. Stud types without a dedicated key fall back to the
    /// matching node's stored preview key, which is returned unprefixed.
    /// </summary>
    public string GetPreviewImage(string tag, StudType studType)
    {
        var floorRoofPreffix = "";
        switch (Ct)
        {
            case Config.ConfigurationType.VerticalSiding:
                floorRoofPreffix = "VerticalSiding";
                break;
            case Config.ConfigurationType.WoodLog:
            case Config.ConfigurationType.Siding:
                floorRoofPreffix = "Log";
                break;
            // The Batting prefix contains a space, so its keys look like "Horizontal
            // NailerWallFraming_Top_Plate".
            case Config.ConfigurationType.Batting:
                floorRoofPreffix = "Horizontal Nailer";
                break;
            // Wood gets Floor for any non-wall host, roof included. Wood walls and any
            // configuration not listed get an empty prefix.
            case Config.ConfigurationType.Wood:
                if (Ft != FrameHostType.WallFrame)
                {
                    floorRoofPreffix = "Floor";
                }

                break;
            default:
                break;
        }

        try
        {
            switch (tag)
            {
                // Opening and window tabs share the window key family. A TopSupportHeaderStud maps
                // to the same header key as a HeaderStud.
                case "OpeningFraming":
                case "WindowFraming":
                    switch (studType)
                    {
                        case StudType.HeaderStud:
                        case StudType.TopSupportHeaderStud:
                            return floorRoofPreffix + "WindowFraming_Header";
                        case StudType.KingStud:
                            return floorRoofPreffix + "WindowFraming_King_Studs";
                        case StudType.TrimmerStud:
                            return floorRoofPreffix + "WindowFraming_Trimmer_Studs";
                        case StudType.TopTrimmerStud:
                            return floorRoofPreffix + "WindowFraming_Top_Trimmer_Studs";
                        case StudType.SillStud:
                            return floorRoofPreffix + "WindowFraming_Sill";
                        case StudType.BottomCripleStud:
                            return floorRoofPreffix + "WindowFraming_Bottom_Cripple_Studs";
                        case StudType.TopCrippleStud:
                            return floorRoofPreffix + "WindowFraming_Top_Cripple_Studs";
                        case StudType.BottomTrimmerStud:
                            return floorRoofPreffix + "WindowFraming_Bottom_Trimmer_Studs";
                        // Any other stud type returns WindowFraming's stored key as it is, even
                        // for an OpeningFraming tag.
                        default:
                            return WindowFraming.PreviewResourceImage;
                    }

                case "DoorFraming":
                    switch (studType)
                    {
                        case StudType.HeaderStud:
                        case StudType.TopSupportHeaderStud:
                            return floorRoofPreffix + "DoorFraming_Header";
                        case StudType.KingStud:
                            return floorRoofPreffix + "DoorFraming_King_Studs";
                        case StudType.TrimmerStud:
                            return floorRoofPreffix + "DoorFraming_Trimmer_Studs";
                        case StudType.TopTrimmerStud:
                            return floorRoofPreffix + "DoorFraming_Top_Trimmer_Studs";
                        // A door sill uses the window sill key because the door family has no sill
                        // key of its own.
                        case StudType.SillStud:
                            return floorRoofPreffix + "WindowFraming_Sill";
                        case StudType.TopCrippleStud:
                            return floorRoofPreffix + "DoorFraming_Top_Cripple_Studs";
                        // Bottom cripple and bottom trimmer studs on doors have no dedicated key
                        // and use DoorFraming's stored preview.
                        case StudType.BottomCripleStud:
                        case StudType.BottomTrimmerStud:
                        default:
                            return DoorFraming.PreviewResourceImage;
                    }

                // Any other tag, including null, chooses by stud type alone, except that bottom
                // plates and nogging studs also read the tag.
                default:
                    switch (studType)
                    {
                        case StudType.TopStud:
                            return floorRoofPreffix + "WallFraming_Top_Plate";
                        case StudType.BottomStud:
                            // For bottom plates the tag selects the cut or not-cut variant. Note
                            // that the not-cut tag contains a double underscore, and any other tag
                            // gives the plain bottom-plate key.
                            switch (tag)
                            {
                                case "Bottom_Plate_Cut":
                                    return floorRoofPreffix + "WallFraming_Bottom_Plate_Cut";
                                case "Bottom_Plate__Not_Cut":
                                    return floorRoofPreffix + "WallFraming_Bottom_Plate__Not_Cut";
                                default:
                                    return floorRoofPreffix + "WallFraming_Bottom_Plate";
                            }
                        case StudType.VerticalStud:
                            return floorRoofPreffix + "WallFraming_Vertical_Stud";
                        // For nogging studs the tag itself becomes the key name. For example,
                        // prefix Log with tag Nogging gives LogNogging.
                        case StudType.NoggingStud:
                            return floorRoofPreffix + tag;
                        case StudType.WallEndFEnd:
                        default:
                            return floorRoofPreffix + "OpeningFrame";
                    }
            }
        }
        catch
        {
        }

        // Every switch path above returns, so this line is reached only when something inside the
        // try throws.
        return OpeningFraming.PreviewResourceImage;
    }


    /// <summary>
    /// Renames rule parameters inside the tree tabs using the stud-type lookup in GetTabName, and
    /// adds index suffixes for nogging entries. It descends one level into double-tab opening
    /// providers. Every level swallows its own exceptions, so one bad tab or parameter leaves the
    /// rest processed, and a null collection does nothing.
    /// </summary>
    public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs,
        StructuralMaterialType mt)
    {
        try
        {
            if (treeTabs != null)
            {
                foreach (var tab in treeTabs)
                {
                    try
                    {
                        // Null tabs, tabs without a parameter provider, and tabs tagged as
                        // details, vertical holes, additional details or horizontal additional
                        // elements keep their existing parameter names.
                        if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" &&
                            tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" &&
                            tab.TAG != "HorAdditionalElements")
                        {
                            foreach (var parameter in tab.RuleParamProvider)
                            {
                                // A parameter with a user-defined display name is skipped
                                // entirely, including the nested double-tab pass below.
                                if (parameter.TAG == "CustomDisplayName")
                                {
                                    continue;
                                }

                                // Custom header-sill and joined-trimmer parameters keep their
                                // names, but they still go through the double-tab check below if
                                // they are such providers.
                                if (parameter.TAG != "CustomHeaderSill" &&
                                    parameter.TAG != "JoinedOpeningBottomTrimmer" &&
                                    parameter.TAG != "JoinedTrimmerCustomType")
                                {
                                    parameter.DisplayName = GetTabName(Ct, parameter.TAG, parameter.GroupName,
                                        parameter.StudsType, mt);

                                    // Nogging entries get a suffix from their index after the base
                                    // name is set, so the suffix is applied to the freshly
                                    // looked-up name rather than to the previous display name.
                                    if (parameter is NoggingInfoVM noggingInfo)
                                    {
                                        parameter.DisplayName +=
                                            NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                    }

                                    if (parameter is NoggingBlockVm noggingBlock)
                                    {
                                        parameter.DisplayName +=
                                            noggingBlock.GetIndexString();
                                    }
                                }


                                // Double-tab opening providers keep their sub-parameters inside
                                // rule parameter values. These are renamed here by the same
                                // lookup, separately from the parent's own rename.
                                if (parameter is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                {
                                    try
                                    {
                                        foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                        {
                                            // Only values that are observable collections of
                                            // IRuleParameterExtendedProvider are walked, and any
                                            // other value type is ignored.
                                            if (ruleParameter.ValueObject is
                                                ObservableCollectionEx<IRuleParameterExtendedProvider> rp)
                                            {
                                                foreach (var pr in rp)
                                                {
                                                    // The nested filter skips only custom header-sill
                                                    // and custom display-name entries, so joined-trimmer
                                                    // entries are renamed at this level.
                                                    if (pr != null && pr.TAG != "CustomHeaderSill" &&
                                                        pr.TAG != "CustomDisplayName")
                                                    {
                                                        pr.DisplayName = GetTabName(Ct, pr.TAG, pr.GroupName,
                                                            pr.StudsType, mt);

                                                        if (pr is NoggingInfoVM prNoggingInfo)
                                                        {
                                                            pr.DisplayName +=
                                                                NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(prNoggingInfo.Index);
                                                        }

                                                        if (pr is NoggingBlockVm prNoggingBlock)
                                                        {
                                                            pr.DisplayName +=
                                                                prNoggingBlock.GetIndexString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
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

    /// <summary>
    /// Returns the name that StudTypeUtilities gives for the stud type under this configuration,
    /// material and tab tag. It falls back to defaultValue, which callers pass as the parameter's
    /// group name, when the stud type is INVALID, when the lookup returns empty or whitespace, or
    /// when it throws.
    /// </summary>
    private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st,
        StructuralMaterialType mt)
    {
        try
        {
            // INVALID stud types never reach the lookup and go straight to the fallback.
            if (st != StudType.INVALID)
            {
                string s = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                // An empty or whitespace result counts as no name, so the group name is used
                // instead.
                if (!string.IsNullOrWhiteSpace(s))
                {
                    return s;
                }
            }
        }
        catch
        {
        }

        return defaultValue;
    }
}
