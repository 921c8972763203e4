/*
 * Generic fluent builder for the image-swapping tab types. Each setter stores one value and
 * returns the builder. Build creates a T, copies the stored values over it and reloads its images.
 * The image path and name default to the CNC folder and the mark tab image.
 */
using QuariNia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using QuariNia.Repository;
using QuariNia.Revit.FramingExtensions4D.Classes;

namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class TreeConfigTabBuilder<T> where T: MouseMoveChangeImageTabBase, new()
{

    private string _tagName;
    private string _displayName;
    private string _baseImagePath = ReourceConstants.ITEMPATCONSTS_TABS + @"CNC\";
    private string _baseImageName = "CNC_Mark_Tab";

    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private object _dataContext;

    public TreeConfigTabBuilder()
    {

    }

    public TreeConfigTabBuilder<T> SetTagName(string tagName) 
    { 
        _tagName = tagName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetDisplayName(string displayName) 
    {
        _displayName = displayName;
        return this;    
    }

    public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath) 
    {
        _baseImagePath = baseImagePath;
        return this;    
    }
    
    public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName) 
    {  
        _baseImageName = baseImageName;
        return this;    
    }

    public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
    {
        _tabOutterImageVisible = tabOutterImageVisible;
        return this;
    }

    public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
    {
        _groupBoxDisplayName = groupBoxDisplayName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }


    public T Build() 
    {

        // T's constructor runs before this initializer, so its tag, captions and image values are
        // replaced. Any string not set on the builder becomes null here.
        var instance = new T()
        {
            TAG = _tagName,
            DisplayName = _displayName,
            BaseImagePath = _baseImagePath,
            BaseImageName = _baseImageName,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
        };
        // Runs again after BaseImagePath and BaseImageName hold the builder's values, so the
        // images follow those values rather than the ones from T's constructor.
        instance.SetDefaultImages();

        // Data is replaced only when a data context was given; otherwise the value left by T's
        // constructor stays.
        if (_dataContext != null) 
        {
            instance.Data = _dataContext;
        }


        return instance;
    }

}
