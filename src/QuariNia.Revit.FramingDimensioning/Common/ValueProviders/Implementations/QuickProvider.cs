using QuariNia.Common.ValueProviders.Interfaces;

namespace QuariNia.Common.ValueProviders.Implementations
{
    /// <summary>
    /// Provides the value it was built with.
    /// </summary>
    public class QuickProvider<T> : IProvider<T>
    {
        private readonly T _value;

        public QuickProvider(T value)
        {
            _value = value;
        }

        public T Provide()
        {
            return _value;
        }
    }
}
