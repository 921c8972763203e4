// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public long Value { get; }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Element
    {
        /// <summary>
        /// Settable here; in Revit Element.Id is read-only and set by the host.
        /// </summary>
        public ElementId Id { get; set; } = ElementId.InvalidElementId;

        public string Name { get; set; } = "";

        public Location Location { get; set; }

        public Category Category { get; set; }
    }
}
