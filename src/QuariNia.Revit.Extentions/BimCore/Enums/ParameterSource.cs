/*
 * Whether a parameter sits on the element type or on the instance.
 */
namespace QuariNia.BimCore.Enums
{
    public enum ParameterSource
    {
        Type,
        Instance
    }
}
