// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Reference
    {
        internal Reference(XYZ point)
        {
            Point = point;
        }

        internal XYZ Point { get; }
    }

    public class ReferenceArray
    {
        private readonly List<Reference> _references = new List<Reference>();

        public int Size => _references.Count;

        public Reference this[int index] => _references[index];

        public void Append(Reference reference)
        {
            _references.Add(reference);
        }
    }
}
