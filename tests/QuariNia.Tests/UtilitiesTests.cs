/*
 * Tests the shared utility layer: files and folders under the per-user application data folder,
 * the app-domain key/value configuration, RGB and HSL colour conversion, and table-based text for
 * WinForms controls. ConfigAppDomain values are shared by all tests, so each test that sets a key
 * clears it again afterwards. ApplicationDataTests sets its own product and sub-product in the
 * constructor, and every ApplicationData path is built from those two values. Dispose then deletes
 * that product folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using QuariNia.ProgressBar;
using QuariNia.SmartBrowser.Mui;
using QuariNia.Utilities.AppDomainUtils;
using QuariNia.Utilities.ColorUtilities;
using Xunit;

namespace QuariNia.Tests
{
    /// <summary>
    /// Public properties with public setters, so XML serialization can write the type and read it
    /// back.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class ApplicationDataTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the Guid as plain hex digits with no dashes, so each test instance
        /// writes to a product folder of its own.
        /// </summary>
        private readonly string _product = "QuariNiaTest" + Guid.NewGuid().ToString("N");

        public ApplicationDataTests()
        {
            // ApplicationData builds its paths from these two keys, so they must be set before any
            // ApplicationData call.
            ConfigAppDomain.SetValue("ApplicationData_ProductG81", _product);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81", "Sub");
        }

        public void Dispose()
        {
            // The recursive delete also removes the tool and data sub-folders the tests create.
            // The Exists check covers tests that never created the root.
            var root = ApplicationData.GetApplicationData();
            if (Directory.Exists(root)) Directory.Delete(root, true);
            // Clearing the keys lets later tests fall back to their defaults.
            ConfigAppDomain.SetValue("ApplicationData_ProductG81", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81", null);
        }

        [Fact]
        public void SettingsWrittenAreReadBack()
        {
            // A bare file name is placed in the product/sub-product folder, as the File.Exists
            // check below confirms.
            ApplicationData.SerializeXml(new Settings { Name = "wall", Count = 3 }, "settings.xml");

            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

            Assert.Equal("wall", read.Name);
            Assert.Equal(3, read.Count);
            Assert.True(File.Exists(Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), "settings.xml")));
            // A missing file gives null rather than an exception, with or without the extra flag.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml", true));
        }

        [Fact]
        public void PathsFollowTheProductFoldersAndTheirOverrides()
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // With no arguments the folder is product/sub-product. A tool name plus true replaces
            // the sub-product and creates the folder.
            Assert.Equal(Path.Combine(appData, _product, "Sub"), ApplicationData.GetApplicationDataAndToolFolder());
            Assert.Equal(Path.Combine(appData, _product, "Tool"), ApplicationData.GetApplicationDataAndToolFolder("Tool", true));
            Assert.True(Directory.Exists(Path.Combine(appData, _product, "Tool")));
            Assert.True(Directory.Exists(ApplicationData.GetFolderInApplicationDataAndToolFolder("Data")));
            // The _HACK key overrides the sub-product. The finally block clears it so a failed
            // assert cannot leak it into other tests.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81_HACK", "Hack");
            try
            {
                Assert.Equal(Path.Combine(appData, _product, "Hack"), ApplicationData.GetApplicationDataAndToolFolder());
            }
            finally
            {
                ConfigAppDomain.SetValue("ApplicationData_SubProductG81_HACK", null);
            }
        }

        [Fact]
        public void ExistingFilesFollowTheirAction()
        {
            // None returns the path unchanged even when the file exists.
            var path = ApplicationData.GetFileName(@"Sub\a.xml", ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));

            Assert.Equal(path, ApplicationData.GetFileName(@"Sub\a.xml", ApplicationData.FileExistsAction.None));
            // AddIndex puts a number before the extension. With a.xml present it gives a1.xml, and
            // once a1.xml is written it gives a2.xml.
            var first = ApplicationData.GetFileName(@"Sub\a.xml", ApplicationData.FileExistsAction.AddIndex);
            Assert.Equal(Path.Combine(folder, "a1.xml"), Path.GetFullPath(first));
            File.WriteAllText(first, "x");
            Assert.Equal(Path.Combine(folder, "a2.xml"), Path.GetFullPath(ApplicationData.GetFileName(@"Sub\a.xml", ApplicationData.FileExistsAction.AddIndex)));
            // Delete removes the existing file. The returned name is not needed here.
            ApplicationData.GetFileName(@"Sub\a.xml", ApplicationData.FileExistsAction.Delete);
            Assert.False(File.Exists(path));

            // WriteAllText would throw if the "New" folder were absent, so GetFileNameInFolder
            // must create it.
            File.WriteAllText(ApplicationData.GetFileNameInFolder("b.xml", Path.Combine(folder, "New"), ApplicationData.FileExistsAction.None), "x");
            Assert.True(File.Exists(Path.Combine(folder, "New", "b.xml")));
        }

        [Fact]
        public void RewriteKeepsTheFileDatesAndFilesMoveAndCopy()
        {
            var path = ApplicationData.GetFilePath("dated.xml");
            ApplicationData.SerializeXmlWithPath(new Settings { Name = "old" }, path);
            var created = new DateTime(2020, 1, 2, 3, 4, 5);
            var written = new DateTime(2021, 6, 7, 8, 9, 10);
            File.SetCreationTime(path, created);
            File.SetLastWriteTime(path, written);
            // The creation time is read back so the comparison uses the value the file system
            // actually kept.
            created = File.GetCreationTime(path);

            // The rewrite must change the content while keeping both timestamps, and it must leave
            // no ".tmp" file beside the target.
            ApplicationData.SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

            Assert.Equal("new", ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), path, true)).Name);
            Assert.Equal(written, File.GetLastWriteTime(path));
            Assert.Equal(created, File.GetCreationTime(path));
            Assert.False(File.Exists(path + ".tmp"));

            // RenameFile takes names relative to the tool folder. Afterwards the old full path is
            // gone.
            ApplicationData.RenameFile("dated.xml", "renamed.xml");
            Assert.False(File.Exists(path));
            var copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("renamed.xml"), "copy.xml");
            Assert.Equal("new", ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), copy)).Name);
            // Copying from a path that no longer exists gives an empty string instead of a path.
            Assert.Equal(string.Empty, ApplicationData.CopyFile2IsolatedStorage(path, "none.xml"));
        }

        [Fact]
        public void WritableFoldersPassThePermissionCheck()
        {
            var folder = ApplicationData.GetFolderInApplicationDataAndToolFolder("Check");

            // The check passes both for a given folder and for the default one. It must leave no
            // probe file behind, as the empty folder listing shows.
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void LibraryPathsAreStoredUnderOnePrefixedName()
        {
            // Library paths are a name-to-path map that is read, changed and written back as a
            // whole.
            var application = new UIControlledApplication();
            var paths = application.ControlledApplication.GetLibraryPaths();
            paths.Add("Framing", "old");
            paths.Add("T4R Framing", "older");
            paths.Add("Other", "kept");
            application.ControlledApplication.SetLibraryPaths(paths);

            // The entry is stored under the "T4B " prefix. Both the bare "Framing" entry and the
            // "T4R Framing" entry are dropped, and unrelated entries stay.
            ApplicationData.SetLibraryPaths(application, "Framing", "new");

            var stored = application.ControlledApplication.GetLibraryPaths();
            // The keys are sorted so the map's own order does not matter to the check.
            Assert.Equal(new[] { "Other", "T4B Framing" }, stored.Keys.OrderBy(x => x));
            Assert.Equal("new", stored["T4B Framing"]);
            ApplicationData.RemoveFromLibraryPath(application, "Framing");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }

    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitStoresItsValuesAndClearsTheActiveFunction()
        {
            // The active function is set first so the test can show that InitAppDomain resets it
            // to "".
            ConfigAppDomain.SetActiveFunction("Framing");

            // The arguments are language, product, sub-product and help address. The "CLT"
            // sub-product is what makes IsWoodFramingClt true.
            ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "http://help");

            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsG81.LocalizationLanguage", ""));
            Assert.False(Progress.IsCancelButtonVisible);
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
            // The documentation checks read the sub-product key. "DOCUMENTATION" makes both true,
            // while "WOOD" makes the combined check false.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81", "WOOD");
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            ConfigAppDomain.SetValue("ApplicationData_ProductG81", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG81", null);
        }

        [Fact]
        public void UnsetValuesFallBackToTheirDefaults()
        {
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
            Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
            // An empty desired language together with an unknown "xx" falls back to "en".
            ConfigAppDomain.SetDesiredLanguage("");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        }

        [Fact]
        public void HelpAddressIsReadUnderTheComponentGuid()
        {
            var component = new Ac.Products.Component();
            // Without an AppGuid parameter the address is "". With one, it is read from the key
            // made of the guid followed by "HelpUrl".
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Ac.Products.ComponentParameter("AppGuid", "1234"));
            ConfigAppDomain.SetValue("1234HelpUrl", "http://help/framing");

            Assert.Equal("http://help/framing", ConfigAppDomain.GetHelpAdress(component));
        }
    }

    public class ColorRGBTests
    {
        [Fact]
        public void HslGivesTheSectorColour()
        {
            // Hue 0.25 of the circle is 90 degrees. At saturation 1 and lightness 0.5 the chroma
            // is 1 and the secondary value is 0.5, giving red 0.5*255 = 127.5, rounded to 128,
            // green 255 and blue 0, with alpha 255.
            var color = ColorRGB.FromHSL(0.25, 1, 0.5);

            Assert.Equal(new byte[] { 128, 255, 0, 255 }, new[] { color.R, color.G, color.B, color.A });
            // An alpha above 1 still yields 255.
            Assert.Equal(255, ColorRGB.FromHSLA(0, 0, 0, 2).A);
        }

        [Fact]
        public void ConversionsAgree()
        {
            // The explicit cast in and the implicit conversion back keep the alpha of 10 along
            // with the colour.
            var color = (ColorRGB)System.Drawing.Color.FromArgb(10, 255, 0, 0);
            System.Drawing.Color back = color;

            Assert.Equal(System.Drawing.Color.FromArgb(10, 255, 0, 0).ToArgb(), back.ToArgb());
            // For pure red, lightness is (max+min)/2 = (1+0)/2 = 0.5, and the saturation is 1.
            Assert.Equal(0f, color.H);
            Assert.Equal(1f, color.S);
            Assert.Equal(0.5f, color.L);
            var round = ColorRGB.FromHSL(color.H, color.S, color.L);
            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { round.R, round.G, round.B });
        }
    }

    public class LocalizationTests
    {
        private class OkForm : Form
        {
        }

        [Fact]
        public void TableTextOrDefaultIsGiven()
        {
            Assert.Equal("Fallback", SmartBrowserMui.GetString("testCaptionOk", "Fallback"));
        }

        [Fact]
        public void ControlsWithAKeyInTheirTagGetTheTableText()
        {
            using (var form = new OkForm { Tag = "testCaptionOk", Text = "Form" })
            {
                var panel = new Panel();
                var cancel = new Button { Tag = "testCaptionCancel", Text = "Cancel" };
                var unknown = new Button { Tag = "testCaptionMissing", Text = "Keep" };
                var plain = new Label { Text = "Plain" };
                panel.Controls.Add(cancel);
                form.Controls.AddRange(new Control[] { panel, unknown, plain });

                // Text is replaced from the table by each control's Tag key, including the form
                // itself and the button nested in the panel. An unknown key or a missing Tag
                // leaves the text as it was.
                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("Ok from table", form.Text);
                Assert.Equal("Cancel from table", cancel.Text);
                Assert.Equal("Keep", unknown.Text);
                Assert.Equal("Plain", plain.Text);
            }
        }
    }
}
