using Inventor;
using System.Linq;

namespace Valrizo.EvneRa.InventorCommon
{
    /// <summary>
    /// Typed access to a document's standard property sets.
    /// </summary>
    public class ComponentProperties
    {
        public const string SummaryInformationId = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
        public const string UserDefinedPropertiesId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

        public ComponentProperties(Document document)
        {
            SummaryInformation = new SummaryInformationProperties(document.PropertySets[SummaryInformationId]);
            UserDefinedProperties = new UserDefinedPropertySet(document.PropertySets[UserDefinedPropertiesId]);
        }

        public SummaryInformationProperties SummaryInformation { get; }

        public UserDefinedPropertySet UserDefinedProperties { get; }

        public class SummaryInformationProperties
        {
            private readonly PropertySet propertySet;

            internal SummaryInformationProperties(PropertySet propertySet)
            {
                this.propertySet = propertySet;
            }

            public Property LastSavedBy => propertySet["Last Saved By"];
        }

        public class UserDefinedPropertySet
        {
            private readonly PropertySet propertySet;

            internal UserDefinedPropertySet(PropertySet propertySet)
            {
                this.propertySet = propertySet;
            }

            /// <summary>
            /// The property of that name, or null when the document has none.
            /// </summary>
            public Property GetProperty(string name) => propertySet.Cast<Property>().FirstOrDefault(p => p.Name == name);

            /// <summary>
            /// The existing property of that name, else a new one holding the value (an empty
            /// text when the value is null).
            /// </summary>
            public Property CreateProperty(string name, object value) => GetProperty(name) ?? propertySet.Add(value ?? string.Empty, name);
        }
    }
}
