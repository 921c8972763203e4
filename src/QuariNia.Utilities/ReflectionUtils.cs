using System.Reflection;

namespace QuariNia.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies every public readable and writable property that TBase declares or inherits from
        /// source to target; members only the derived class has keep their values.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target) where TDerived : TBase
        {
            foreach (var property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }
    }
}
