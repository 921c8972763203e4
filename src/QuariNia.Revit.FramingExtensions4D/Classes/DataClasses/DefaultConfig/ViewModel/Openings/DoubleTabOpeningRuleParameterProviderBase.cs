using System.Collections.Generic;
using QuariNia.Revit.FramingExtensions4D.Classes.Mark;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening row whose settings sit on two tabs; a rule parameter whose value is a collection
    /// of rows holds each tab's rows.
    /// </summary>
    public abstract class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public abstract IEnumerable<RuleParameter> RuleParameters { get; }
    }
}
