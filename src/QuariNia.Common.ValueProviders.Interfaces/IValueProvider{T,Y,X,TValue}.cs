/*
 * Three-input form of the value provider, which derives a TValue from items of types T, Y and X.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<T, Y, X, TValue>
    {
        TValue Provide(T tItem, Y yItem, X xItem);
    }
}
