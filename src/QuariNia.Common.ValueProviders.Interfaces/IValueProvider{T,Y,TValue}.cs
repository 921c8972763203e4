/*
 * Two-input form of the value provider, which derives a TValue from one T and one Y.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<T, Y, TValue>
    {
        TValue Provide(T tItem, Y yItem);
    }
}
