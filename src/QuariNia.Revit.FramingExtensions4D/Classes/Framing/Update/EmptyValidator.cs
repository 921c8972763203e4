/*
 * Accepts every curve passed to the frame validity check, including null, rejecting none.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
          return true;
        }
    }
}
