/*
 * Lets Revit lines be compared in hashed collections: equality is decided by LineUtils, and the
 * hash comes from both endpoints' text.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace QuariNia.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {

            return LineUtils.AreLinesEqual(x, y);

        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // If reading either endpoint throws, the hash falls back to the line object's own
            // hash.
            return obj.GetHashCode();
        }
    }
}
