/*
 * Exposes an array of named property collections for callers to read.
 */
namespace Valrizo.T4I.Types.Impl.PropertiesSelector
{
    public interface IPropertyInfoCollectionsProvider
    {
        PropertyInfoCollection[] PropertySyncCollections { get; }
    }
}
