/*
 * Derives from PropertyInfoSelectorCtrl only to replace its inherited defaultPropertyInfoProvider
 * with one built from localized resource texts.
 */
using Valrizo.T4I.AutoProperties.Properties;
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.AutoProperties.PropertiesSelector
{
    public class LocalizedPropertyInfoSelectorCtrl : PropertyInfoSelectorCtrl
    {
        /// <summary>
        /// The four resource texts are passed in the order summary, project, status and
        /// user-defined.
        /// </summary>
        public LocalizedPropertyInfoSelectorCtrl()
        {
            this.defaultPropertyInfoProvider = new DefaultPropertyInfoCollectionsProvider(
                Resources.DefaultPropertySyncProvider_PropertySyncCollections_Summary, 
                Resources.DefaultPropertySyncProvider_PropertySyncCollections_Project,
                Resources.DefaultPropertySyncProvider_PropertySyncCollections_Status,
                Resources.DefaultPropertySyncProvider_PropertySyncCollections_User_defined);
        }
    }
}
