// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();

        public Document()
        {
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        internal IEnumerable<Element> Elements => _elements.Values;

        public Element GetElement(ElementId id)
        {
            _elements.TryGetValue(id, out Element element);
            return element;
        }

        public T Add<T>(T element) where T : Element
        {
            // Ids count up from 1 here; Revit assigns ids itself, inside a transaction.
            element.Id = new ElementId(_elements.Count + 1);
            _elements[element.Id] = element;
            return element;
        }
    }
}
