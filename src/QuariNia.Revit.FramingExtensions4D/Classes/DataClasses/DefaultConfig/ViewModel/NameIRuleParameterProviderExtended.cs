using QuariNia.Wpf.Extensions.ObservableCollections;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// A named tab of the framing configuration tree and the parameter rows it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
