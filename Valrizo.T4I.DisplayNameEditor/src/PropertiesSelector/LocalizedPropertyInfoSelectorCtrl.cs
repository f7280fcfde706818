/*
 * Property selector control that differs from its base only in building its default property
 * provider with collection captions from this assembly's resources.
 */
using Valrizo.T4I.DisplayNameEditor.Properties;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using System.Windows.Forms;

namespace Valrizo.T4I.DisplayNameEditor.PropertiesSelector
{
    public class LocalizedPropertyInfoSelectorCtrl : PropertyInfoSelectorCtrl
    {
        public LocalizedPropertyInfoSelectorCtrl()
        {
            // Runs after the base constructor, so this assignment overwrites any provider the base
            // set. The four captions (summary, project, status, user defined) must follow the
            // provider constructor's parameter order.
            defaultPropertyInfoProvider = new DefaultPropertyInfoCollectionsProvider(Resources.DefaultPropertySyncProvider_PropertySyncCollections_Summary,
                                                                                     Resources.DefaultPropertySyncProvider_PropertySyncCollections_Project,
                                                                                     Resources.DefaultPropertySyncProvider_PropertySyncCollections_Status,
                                                                                     Resources.DefaultPropertySyncProvider_PropertySyncCollections_User_defined);
        }
    }
}
