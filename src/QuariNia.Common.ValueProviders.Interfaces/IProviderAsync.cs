/*
 * Asynchronous form of the parameterless provider, where Provide returns a Task that yields T.
 */
using System.Threading.Tasks;

namespace QuariNia.Common.ValueProviders.Interfaces
{
    public interface IProviderAsync<T>
    {
        Task<T> Provide();
    }
}
