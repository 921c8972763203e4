// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FamilyPlacementType
    {
        Invalid,
        OneLevelBased,
        WorkPlaneBased,
        CurveBased
    }

    public enum BuiltInParameter
    {
        INVALID,
        FAMILY_CONTENT_PART_TYPE
    }

    public class Parameter
    {
        private readonly int _value;

        public Parameter(int value)
        {
            _value = value;
        }

        public int AsInteger()
        {
            return _value;
        }
    }

    public class Family : Element
    {
        public FamilyPlacementType FamilyPlacementType { get; set; }

        /// <summary>
        /// Revit has no such dictionary; get_Parameter here answers only from its entries.
        /// </summary>
        public Dictionary<BuiltInParameter, Parameter> BuiltInParameters { get; } = new Dictionary<BuiltInParameter, Parameter>();

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            BuiltInParameters.TryGetValue(parameterId, out Parameter parameter);
            return parameter;
        }
    }
}
