namespace QuariNia.ElementExtentions.StorageClasses;

/// <summary>
/// One entry stored on an element: a key and its value.
/// </summary>
public class KeyValue
{
    public string Key { get; set; }
    public string Value { get; set; }
}
