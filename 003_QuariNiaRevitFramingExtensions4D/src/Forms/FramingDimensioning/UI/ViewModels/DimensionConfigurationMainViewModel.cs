using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public bool IsLoaded { get; private set; }

        public void Load()
        {
            IsLoaded = true;
            OnPropertyChanged(nameof(IsLoaded));
        }
    }
}
