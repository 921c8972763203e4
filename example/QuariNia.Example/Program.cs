/*
 * Runs a console walk-through of several library pieces, each step printing its result: an HSL
 * colour, de-duplicated lines, an XML settings round trip, a measured stud, sort-mark parameter
 * entries, a processed family failure and two configuration trees. The steps share no data apart
 * from GLOBAL_STATE.FRAME_HOST_TYPE, which is set before each tree is built.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.ElementUtils;
using QuariNia.Geometry;
using QuariNia.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using QuariNia.Revit.Extentions.Forms;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using QuariNia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using QuariNia.Revit.FramingDimensioning.DataAccess.Repositories;
using QuariNia.Revit.FramingExtensions4D.Classes.Utils;
using QuariNia.Revit.FramingExtensions4D.Forms;
using QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using QuariNia.Revit.FramingExtensions4D.Forms.RP;
using QuariNia.Utilities.AppDomainUtils;
using QuariNia.Utilities.ColorUtilities;

namespace QuariNia.Example
{
    /// <summary>
    /// Round-tripped through example-settings.xml in Main; Host is its only stored value.
    /// </summary>
    public class ExampleSettings
    {
        public string Host { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            var color = ColorRGB.FromHSL(0.25, 1, 0.5);
            Console.WriteLine($"Colour from HSL (0.25, 1, 0.5): ({color.R}, {color.G}, {color.B}, {color.A})");

            // The first two lines share both end points in the same order and the third differs,
            // so the count shows whether LineComparer folds equal lines together.
            var lines = new[]
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(8, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(8, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 8, 0))
            };
            Console.WriteLine($"Distinct lines of three: {lines.Distinct(new LineComparer()).Count()}");

            ApplicationData.SerializeXml(new ExampleSettings { Host = "Wall" }, "example-settings.xml");
            // The type is given at run time, so the result comes back untyped and is cast; reading
            // comes before DeleteFile, so the file still exists.
            var settings = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example-settings.xml");
            Console.WriteLine($"{Ac.Mui.Localization.GetString("exampleCaptionSettings")}: {settings.Host} ({ApplicationData.GetFilePath("example-settings.xml")})");
            ApplicationData.DeleteFile("example-settings.xml");

            // The stud's location runs from z 0 to z 8, a length of 8 feet in Revit's internal
            // units.
            var doc = new Document();
            var stud = doc.Add(new Element { Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 0, 8))) });
            var measurer = new SingleElementMeasurerGeneric(new DocumentContainer(new UIDocument(doc)), new ElementMeasureRule(doc.Add(new DimensionType())), new DimensionTypesRepository(doc), doc.Add(new View()));
            // Single throws unless Measure returns exactly one dimension.
            Console.WriteLine($"Stud measured: {measurer.Measure(stud).Single().Value} ft");

            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Console.WriteLine($"Sort-mark entries: {AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo().Name}, {AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo().Name}, {sortMark.Name} (read-only {sortMark.IsReadOnly})");
            var failures = new FailuresAccessor();
            failures.AddFailure(new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));
            Console.WriteLine($"Cannot-make-type failure: {new CantReplaceWarningSwallower().PreprocessFailures(failures)}");

            // FRAME_HOST_TYPE is process-wide static state; each tree is built after setting it,
            // and it stays at the last value set.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var floor = TreeNodesInfoVM.GetFloorInfo();
            // Reads only public properties declared exactly as TreeNodeInfoVM, since the type test
            // is an equality check and not an assignability check.
            var floorNodes = typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)).Select(p => (TreeNodeInfoVM)p.GetValue(floor));
            Console.WriteLine("Floor framing tree: " + string.Join(" | ", floorNodes.Where(x => x.IsVisible).Select(x => x.DisplayName)));

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            var sheathingTree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(new SheathingConfigurationVM());
            foreach (var node in sheathingTree.TreeNodes.Where(x => x.IsVisible))
            {
                // Cast throws if any menu item is not a TreeViewTabProviderBase.
                Console.WriteLine($"Sheathing tree node {node.DisplayName}: " + string.Join(" | ", node.VerticalListViewItems.Cast<TreeViewTabProviderBase>().Select(x => x.DisplayName)));
            }
        }
    }
}
