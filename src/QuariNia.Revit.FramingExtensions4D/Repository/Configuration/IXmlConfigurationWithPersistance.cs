namespace QuariNia.Repository.Configuration
{
    /// <summary>
    /// An XML configuration of type T that is saved and loaded as a whole.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T> where T : IXmlConfigurationWithPersistance<T>
    {
    }
}
