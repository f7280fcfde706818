/*
 * Pairs a property name with the string value read for it, which is empty when the read failed.
 */
namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{
    public class PartProperty
    {
        public string PropertyName;
        public string PropertyValue;

        public PartProperty(string propertyName, string propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }
    }
}
