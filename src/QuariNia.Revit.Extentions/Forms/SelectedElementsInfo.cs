/*
 * Holds placement data for one Revit element: its id, insertion point, host element, facing and
 * hand direction vectors and a rotation value. Either constructor sets the fields, and each value
 * can be replaced later through its property.
 */
using Autodesk.Revit.DB;

using System;

namespace QuariNia.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        ElementId _id;
        XYZ _insertionPoint;
        Element _host;
        XYZ _facingOrientation;
        XYZ _handOrientation;
        double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public Double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }



        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// This shorter constructor leaves FacingOrientation and HandOrientation null and Rotation
        /// at 0, so code reading those values must check for that or set them first.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// The facing argument fills FacingOrientation, and rotation is stored exactly as passed,
        /// with no unit conversion or normalization.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }


        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }




    }
}
