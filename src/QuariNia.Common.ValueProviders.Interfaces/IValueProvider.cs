/*
 * Contract for deriving a TValue from a single input item of type T.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<T, TValue>
    {
        TValue Provide(T item);
    }
}
