/*
 * Tests LineComparer on bound Revit lines in the z = 0 plane: coinciding lines collapse to one
 * under Distinct and equal lines hash alike.
 */
using System.Linq;
using Autodesk.Revit.DB;
using QuariNia.Geometry;
using Xunit;

namespace QuariNia.Tests
{
    public class GeometryTests
    {
        private static Line L(double x1, double y1, double x2, double y2)
        {
            return Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));
        }

        [Fact]
        public void DistinctKeepsOneOfTwoCoincidingLines()
        {
            var lines = new[] { L(0, 0, 8, 0), L(0, 0, 8, 0), L(0, 0, 0, 8) };

            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
        }

        [Fact]
        public void EqualLinesHashAlikeAndReversedLinesDiffer()
        {
            var comparer = new LineComparer();
            var a = L(1, 2, 3, 4);
            var b = L(1, 2, 3, 4);
            // Same endpoints in swapped order, so direction counts and this line is not equal to
            // a.
            var reversed = L(3, 4, 1, 2);

            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.False(comparer.Equals(a, reversed));
        }
    }
}
