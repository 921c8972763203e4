namespace QuariNia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

/// <summary>
/// Tab whose tag, caption and image folder and name are given by the tree that builds it. It is
/// used in both the part and the sheathing tree.
/// </summary>
public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
{

    public GenericMouseMoveChangeImageTabProviderBase(string tag, string displayName, string baseImagePath, string baseImageName)
    {
        TAG = tag;
        DisplayName = displayName;
        BaseImagePath = baseImagePath;
        BaseImageName = baseImageName;
        SetDefaultImages();
    }

    /// <summary>
    /// Takes either configuration and rebuilds the images from the current path and base name.
    /// </summary>
    public void RefreshTabImages(object settings)
    {
        SetDefaultImages();
    }
}
