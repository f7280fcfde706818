/*
 * Selector control that, after the base constructor has run, replaces
 * `defaultPropertyInfoProvider` with a provider built from four localized collection names:
 * summary, project, status and user defined. These names come from this assembly's resources.
 */
using System.Windows.Forms;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using TypesImpl = Valrizo.T4I.Types.Impl;


namespace Valrizo.T4I.PropertiesEditor.PropertiesSelector
{
    public class LocalizedPropertyInfoSelectorCtrl : TypesImpl.PropertiesSelector.PropertyInfoSelectorCtrl
    {
        public LocalizedPropertyInfoSelectorCtrl() : base()
        {
            defaultPropertyInfoProvider = new DefaultPropertyInfoCollectionsProvider
            (       Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Summary,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Project,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_Status,
                    Properties.Resources.DefaultPropertyProvider_PropertySyncCollections_User_defined
            );

        }
    }
}
