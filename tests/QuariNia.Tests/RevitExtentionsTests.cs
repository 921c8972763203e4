/*
 * Tests helpers from the Revit extensions: the three fixed entries of the sort-mark parameter list
 * and the uid checks that recognise them, CantReplaceWarningSwallower as a failures preprocessor,
 * and the ToString formats of RadiatorSymbolInfo and SortMarkViewItem.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using QuariNia.BimCore.Enums;
using QuariNia.Revit.Extentions.Calculate.Heating;
using QuariNia.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using QuariNia.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using QuariNia.Revit.Extentions.Forms;
using Xunit;

namespace QuariNia.Tests
{
    public class RevitExtentionsTests
    {
        [Fact]
        public void SortMarkEntriesCarryTheirUidAndText()
        {
            // Each factory returns an entry with a fixed Uid and an angle-bracketed or plain
            // display name; only the sort mark entry is checked as an instance integer parameter
            // that is read-only.
            var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            var create = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();

            Assert.Equal("6D0E0173-3C21-4896-B996-9FB0F8EF743B", byConfig.Uid);
            Assert.Equal("<Select Predefined Configuration with Parameter>", byConfig.Name);
            Assert.Equal("9F2B2CB6-2F4E-4915-B0DB-F47B31083911", create.Uid);
            Assert.Equal("<Create New Shared Parameter>", create.Name);
            Assert.Equal("954C61B0-1066-4FE2-89EE-4832D32C8857", sortMark.Uid);
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.Equal(ParameterSource.Instance, sortMark.Source);
            Assert.Equal(StorageType.Integer, sortMark.ParamStorageType);
            Assert.True(sortMark.IsReadOnly);
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
        }

        /// <summary>
        /// Each check matches only its own uid and compares case-sensitively, so the lowercase form
        /// of the sort mark uid fails all three, and a null uid returns false rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("6D0E0173-3C21-4896-B996-9FB0F8EF743B", true, false, false)]
        [InlineData("9F2B2CB6-2F4E-4915-B0DB-F47B31083911", false, true, false)]
        [InlineData("954C61B0-1066-4FE2-89EE-4832D32C8857", false, false, true)]
        [InlineData("954c61b0-1066-4fe2-89ee-4832d32c8857", false, false, false)]
        [InlineData(null, false, false, false)]
        public void UidChecksMatchOnlyTheirOwnUidExactly(string uid, bool byConfig, bool createShared, bool sortMark)
        {
            Assert.Equal(byConfig, uid.IsByConfigParam());
            Assert.Equal(createShared, uid.IsCreateSharedParamGuid());
            Assert.Equal(sortMark, uid.IsCalculatedSortMarkParamGuid());
        }

        /// <summary>
        /// In these rows the result is rollback when the resolution count is at least 3 or the
        /// failure is CannotMakeTypeCB, and a dialog appears only when the count is at least 3,
        /// e.g. 0 attempts with CannotMakeTypeCB rolls back without one.
        /// </summary>
        [Theory]
        [InlineData(3, false, true, true)]
        [InlineData(4, true, true, true)]
        [InlineData(0, true, true, false)]
        [InlineData(2, false, false, false)]
        public void SwallowerRollsBackRepeatedAndCannotMakeTypeFailures(int attempts, bool cannotMakeType, bool rollBack, bool dialog)
        {
            var accessor = new FailuresAccessor();
            var id = cannotMakeType ? BuiltInFailures.FamilyFailures.CannotMakeTypeCB : new FailureDefinitionId(Guid.NewGuid());
            // The array length stands for the number of resolutions already tried for this
            // failure; the entries themselves are left at their default value.
            accessor.AddFailure(new FailureMessageAccessor(id), new FailureResolutionType[attempts]);
            // Shown is cleared first so the count below covers only this PreprocessFailures call.
            TaskDialog.Shown.Clear();

            var result = new CantReplaceWarningSwallower().PreprocessFailures(accessor);

            Assert.Equal(rollBack ? FailureProcessingResult.ProceedWithRollBack : FailureProcessingResult.Continue, result);
            Assert.Equal(dialog ? 1 : 0, TaskDialog.Shown.Count);
        }

        /// <summary>
        /// A first unrelated failure with one resolution must not end the scan; the
        /// CannotMakeTypeCB failure after it still causes rollback.
        /// </summary>
        [Fact]
        public void SwallowerLooksPastHarmlessMessages()
        {
            var accessor = new FailuresAccessor();
            accessor.AddFailure(new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid())), FailureResolutionType.Default);
            accessor.AddFailure(new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, new CantReplaceWarningSwallower().PreprocessFailures(accessor));
        }

        [Fact]
        public void ToStringsPrintTheirFields()
        {
            var radiator = new RadiatorSymbolInfo(new FamilySymbol { Id = new ElementId(7) }, 500, 2);
            var item = new SortMarkViewItem { CurrentMark = "A", NewMark = "B", SortMarkId = "1", CalculatedSortMarkId = "3" };

            // RadiatorSymbolInfo prints symbol id, power and length in that order, separated by
            // semicolons.
            Assert.Equal("symbolId=7;Power=500;Length=2", radiator.ToString());
            // The two Last properties are never set, so they print as nothing after their labels.
            Assert.Equal("CurrentMark : A, New Mark : B, Sort Mark Id : 1, Last Sort Mark Id : , Calculated Index : 3, Last Calculated Index : ", item.ToString());
        }
    }
}
