using System.Reflection;
using Inventor;
using log4net;
using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.Tools;

namespace Valrizo.T4I.Labs.AutoProperties
{
    /// <summary>
    /// Watches for new drawings and copies the model's properties into each: the model-to-drawing
    /// sync of AutoProperties, with the properties chosen in its settings (none chosen: the
    /// user-defined properties the drawing has).
    /// </summary>
    public class AppEventsWatcher
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Inventor.Application inventor;
        private ApplicationEvents applicationEvents;

        public AppEventsWatcher(Inventor.Application inventor)
        {
            this.inventor = inventor;
        }

        public void Start()
        {
            if (applicationEvents != null) return;
            applicationEvents = inventor.ApplicationEvents;
            applicationEvents.OnNewDocument += ApplicationEvents_OnNewDocument;
        }

        /// <summary>
        /// Stopping twice does nothing: both servers of Labs stop the extension they host.
        /// </summary>
        public void Stop()
        {
            if (applicationEvents == null) return;
            applicationEvents.OnNewDocument -= ApplicationEvents_OnNewDocument;
            applicationEvents = null;
        }

        /// <summary>
        /// The drawing is synced once it is made; the AutoProperties settings are read then, so that
        /// they are the ones the user last saved.
        /// </summary>
        private void ApplicationEvents_OnNewDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            if (beforeOrAfter != EventTimingEnum.kAfter || !(documentObject is DrawingDocument drawing)) return;

            log.Info($"New drawing {drawing.DisplayName}: syncing the model's properties");
            var config = new AutoPropertiesConfig(Configuration.ConfigurationHelper.GetRegistryConfigurationManager());
            new SyncPropertiesModelDrawing(config).ModelToDrawing(drawing);
        }
    }
}
