/*
 * Reads the property groups from Inventor's active edit document instead of a fixed list. Each
 * read of PropertySyncCollections walks four property sets of that document and returns one
 * collection per set, named by the set's display name. Each collection lists the set's properties
 * with their internal and display names. With no application or no active edit document the result
 * is null.
 */
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using System.Collections.Generic;
using System.Linq;

namespace Valrizo.T4I.Types.Impl.PropertiesSelector;

public class DocumentPropertyInfoCollectionsProvider : IPropertyInfoCollectionsProvider
{
    /// <summary>
    /// These are the property set ids used as keys into a document's PropertySets; the default
    /// provider tags its entries with the same constants.
    /// </summary>
    public const string SummaryInformation = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
    public const string DocumentSummaryInformation = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}";
    public const string DesignTrackingProperties = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
    public const string UserDefinedProperties = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

    private readonly Application inventor;

    public DocumentPropertyInfoCollectionsProvider(Application inventor)
    {
        this.inventor = inventor;
    }
    
    private PropertyInfoCollection[] UpdateByActiveDocument(Document document)
    {
        var psIntNames = new string[]
        {
            SummaryInformation,
            DocumentSummaryInformation,
            DesignTrackingProperties,
            UserDefinedProperties
        };

        // Properties with these exact names are left out of every set's list.
        var excludes = new string[]
        {
            "Thumbnail", "Part Icon"
        };

        var pifs = new List<PropertyInfoCollection>();

        foreach (var psIntName in psIntNames)
        {
            var ps = document.PropertySets[psIntName];

            var propInfos = new List<PropertyInfo>();

            foreach (Property property in ps)
            {
                if (!excludes.Any(x => property.Name == x))
                {
                    propInfos.Add(new PropertyInfo() { PropertyName = property.Name, PropertyDisplayName = property.DisplayName, PropertySetGuid = psIntName });
                }
            }

            var collection = new PropertyInfoCollection() { Name = ps.DisplayName, PropertySyncs = propInfos.ToArray() };

            pifs.Add(collection);
        }
        return pifs.ToArray();
    }

    public PropertyInfoCollection[] PropertySyncCollections
    {
        get {
            // Null is returned here, not an empty array, so callers must check the result before
            // using it.
            if (this.inventor?.ActiveEditDocument != null)
            {
                return UpdateByActiveDocument(this.inventor?.ActiveEditDocument);
            } else
            {
                return null;
            }
        }
    }
}
