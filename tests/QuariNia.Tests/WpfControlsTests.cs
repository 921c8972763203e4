/*
 * Tests that TranslateExtension falls back to the default or the key, adds the postfix and can
 * uppercase.
 */
using QuariNia.Wpf.Controls.Converters;
using Xunit;

namespace QuariNia.Tests
{
    public class WpfControlsTests
    {
        [Theory]
        [InlineData("noSuchKey", "Open", "...", true, "OPEN...")]
        [InlineData("noSuchKey", null, ":", false, "noSuchKey:")]
        public void TranslateGivesTheTableTextOrTheDefaultWithPostfix(string key, string defaultValue, string postfix, bool toUpper, string expected)
        {
            // Both keys are missing from the table. A null default falls back to the key, the
            // postfix is appended, and ToUpper uppercases the result.
            var translate = new TranslateExtension(key, defaultValue) { Postfix = postfix, ToUpper = toUpper };

            Assert.Equal(expected, translate.ProvideValue(null));
        }
    }
}
