/*
 * Extends the parameterless provider with a Message string that can be read and written.
 */
namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IProviderWithMessage<T> : IProvider<T>
    {
        string Message { get; set; }
    }
}
