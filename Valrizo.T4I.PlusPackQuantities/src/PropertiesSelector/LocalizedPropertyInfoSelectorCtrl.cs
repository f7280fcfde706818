/*
 * Makes the property selector control use localized resource strings for its default property
 * collections. Right after base construction, the constructor replaces the base control's default
 * provider with one built from four localized collection names: summary, project, status and user
 * defined.
 */
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.PlusPackQuantities.PropertiesSelector
{

    public class LocalizedPropertyInfoSelectorCtrl : PropertyInfoSelectorCtrl
    {

        public LocalizedPropertyInfoSelectorCtrl() : base()
        {

            this.defaultPropertyInfoProvider = new DefaultPropertyInfoCollectionsProvider(
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Summary,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Project,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Status,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_User_defined
                );

        }

    }

}
