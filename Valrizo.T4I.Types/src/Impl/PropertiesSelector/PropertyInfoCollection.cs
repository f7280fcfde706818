/*
 * Pairs a settable name with a settable array of PropertyInfo items.
 */
namespace Valrizo.T4I.Types.Impl.PropertiesSelector
{
    public class PropertyInfoCollection
    {
        public string Name { get; set; }

        public PropertyInfo[] PropertySyncs { get; set; }

    }
}
