/*
 * Failure preprocessor that rolls back the transaction when any failure has had three or more
 * resolution attempts or is the family cannot-make-type failure, and otherwise lets Revit
 * continue.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace QuariNia.Revit.Extentions.Forms
{
    public class CantReplaceWarningSwallower : IFailuresPreprocessor
    {
        public FailureProcessingResult
                 PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            IList<FailureMessageAccessor> errors = failuresAccessor
              .GetFailureMessages();

            foreach (FailureMessageAccessor error in errors)
            {
                // After three attempted resolutions of one failure, the user sees a dialog and the
                // whole transaction is rolled back.
                if (failuresAccessor.GetAttemptedResolutionTypes(
                  error).Count >= 3)
                {
                    TaskDialog.Show("Error", "Cannot resolve failures " +
                      "- transaction will be rolled back.");
                    return FailureProcessingResult
                      .ProceedWithRollBack;
                }

                FailureDefinitionId id = error
                  .GetFailureDefinitionId();
                // This failure rolls the transaction back silently, with no dialog.
                if (id == BuiltInFailures.FamilyFailures
                   .CannotMakeTypeCB)
                    return FailureProcessingResult
                      .ProceedWithRollBack;
            }

            return FailureProcessingResult.Continue;
        }
    }
}
