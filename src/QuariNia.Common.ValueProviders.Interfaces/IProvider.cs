/*
 * Defines a contract for producing a value of type T without taking any input.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IProvider<T>
    {
        T Provide();
    }
}
