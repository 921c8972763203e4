/*
 * Checks the record for a type missing from the current project, built from either a live type
 * description or a saved one. It must keep the source's sizes and names, compare equal only on
 * exact type name, family name and id, ignore sizes, and treat null as unequal.
 */
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using Xunit;

namespace QuariNia.Tests
{
    public class FramingDataClassesTests
    {
        /// <summary>
        /// Each row changes one key; only the first keeps all three, and "beam" against "Beam"
        /// shows that the name comparison is case-sensitive.
        /// </summary>
        [Theory]
        [InlineData("Beam", "Fam", "u1", true)]
        [InlineData("Beam", "Fam", "u2", false)]
        [InlineData("Beam", "Other", "u1", false)]
        [InlineData("beam", "Fam", "u1", false)]
        public void MissingTypeMatchesOnNameFamilyAndIdNotOnSize(string name, string family, string uid, bool equal)
        {
            var missing = new OriginalTypeInfoNotFoundInCurrentProject(
                new CommonTypeInfoBase { TypeName = "Beam", TypeFamilyName = "Fam", TypeUID = "u1", Width = 0.1, Depth = 0.2 });
            var fromSaved = new OriginalTypeInfoNotFoundInCurrentProject(
                new SerializedType { TypeName = "Beam", TypeFamilyName = "Fam", TypeUID = "u1", Width = 0.1, Depth = 0.2 });

            Assert.Equal(0.2, missing.Depth);
            Assert.Equal("Fam", fromSaved.TypeFamilyName);
            // The compared types get Width 9 or Depth 9, so a match on the first row proves that
            // width and depth take no part in equality.
            Assert.Equal(equal, missing.IsEqaulTo(new CommonTypeInfoBase { TypeName = name, TypeFamilyName = family, TypeUID = uid, Width = 9 }));
            Assert.Equal(equal, fromSaved.IsEqaulTo(new SerializedType { TypeName = name, TypeFamilyName = family, TypeUID = uid, Depth = 9 }));
            // Both overloads are called with a typed null, and each must answer false rather than
            // throw.
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null) || missing.IsEqaulTo((SerializedType)null));
        }
    }
}
