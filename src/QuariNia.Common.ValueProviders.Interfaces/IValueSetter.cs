/*
 * Contract for assigning a TValue onto an item of type T and returning a bool result.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IValueSetter<T, TValue>
    {
        bool SetValue(T item, TValue value);
    }
}
