/*
 * Supplies a fixed list of property groups for choosing document properties without opening a
 * document. It returns four named collections: Summary, Project, Status and an empty user
 * collection. Each entry names a property and the id of the property set that holds it. The ids
 * are the constants of DocumentPropertyInfoCollectionsProvider, the same ones that provider uses
 * to read a live document. The collection names come from the constructor, can be changed later
 * through the properties, and are read again each time PropertySyncCollections is built.
 */
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Types.Impl.PropertiesSelector;

public class DefaultPropertyInfoCollectionsProvider : IPropertyInfoCollectionsProvider
{
    /// <summary>
    /// Each parameter only labels one collection; the property entries stay the same whatever names
    /// are passed.
    /// </summary>
    public DefaultPropertyInfoCollectionsProvider(
        string summaryCollectionName = "Summary", 
        string projectCollectionName = "Project", 
        string statusCollectionName = "Status", 
        string userCollectionName = "User defined")
    {
        SummaryCollectionName = summaryCollectionName;
        ProjectCollectionName = projectCollectionName;
        StatusCollectionName = statusCollectionName;
        UserCollectionName = userCollectionName;
    }

    public string ProjectCollectionName { get; set; }

    public string StatusCollectionName { get; set; }

    public string SummaryCollectionName { get; set; }

    public string UserCollectionName { get; set; }

    /// <summary>
    /// Every read builds a new array of new collection objects in the order Summary, Project,
    /// Status, user, so a changed name property shows up on the next read. The PropertySyncs arrays
    /// are the static fields below, not copies, so every instance and every read hands out the same
    /// PropertyInfo objects, and a change to one is seen by all callers. The fields are protected
    /// and not readonly, so a subclass can reassign them and the getter picks up the new array. The
    /// user collection gets a new empty array each time.
    /// </summary>
    public PropertyInfoCollection[] PropertySyncCollections => new[] {
        new PropertyInfoCollection(){ Name = SummaryCollectionName, PropertySyncs = Summary },
        new PropertyInfoCollection(){ Name = ProjectCollectionName, PropertySyncs = Project },
        new PropertyInfoCollection(){ Name = StatusCollectionName, PropertySyncs = Status },
        new PropertyInfoCollection(){ Name = UserCollectionName, PropertySyncs = new PropertyInfo[]{} },
    };

    /// <summary>
    /// Summary mixes two property sets: Title, Subject, Author, Keywords and Comments use
    /// SummaryInformation, while Category, Manager and Company use DocumentSummaryInformation. None
    /// of these entries sets PropertyDisplayName, unlike the entries built from a live document.
    /// </summary>
    protected static PropertyInfo[] Summary = new[]
    {
        new PropertyInfo()
        {
            PropertyName = "Title",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Subject",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Author",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Category",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DocumentSummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Manager",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DocumentSummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Company",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DocumentSummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Keywords",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Comments",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        }
    };

    /// <summary>
    /// Every Project entry uses DesignTrackingProperties except Revision Number, which uses
    /// SummaryInformation.
    /// </summary>
    protected static PropertyInfo[] Project = new[]
    {
        new PropertyInfo()
        {
            PropertyName = "Part Number",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Stock Number",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Description",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Revision Number",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.SummaryInformation
        },
        new PropertyInfo()
        {
            PropertyName = "Project",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Designer",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Engineer",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Authority",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Cost Center",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Cost",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Creation Time",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Vendor",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Catalog Web Link",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },

    };
    
    /// <summary>
    /// Every Status entry uses DesignTrackingProperties.
    /// </summary>
    protected static PropertyInfo[] Status = new[]
    {
        new PropertyInfo()
        {
            PropertyName = "User Status",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Design Status",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Checked By",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Date Checked",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Engr Approved By",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Engr Date Approved",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Mfg Approved By",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        new PropertyInfo()
        {
            PropertyName = "Mfg Date Approved",
            PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties
        },
        
    };
}
