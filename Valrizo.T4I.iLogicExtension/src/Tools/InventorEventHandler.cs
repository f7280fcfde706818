/*
 * Runs configured external iLogic rules when Inventor closes, creates or opens a document. Start
 * subscribes to the application's close, new and open events, and Stop detaches the same handlers.
 * Each handler checks the event timing and the matching on/off flag in the shared config, trims
 * the configured rule name, and passes the document and the event context to iLogicExec. Any
 * failure inside the try block is logged and not rethrown, so Inventor's event processing
 * continues. Start must run before Stop.
 */
using System;
using System.Reflection;
using Inventor;

namespace Valrizo.T4I.iLogicExtension.Tools
{
    using Valrizo.T4I.iLogicExtension.Configuration;

    internal class InventorEventHandler
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Trim strips any mix of double quotes and spaces from both ends only, so a configured
        /// value such as ` "C:\Rules\a.iLogicVb" ` becomes C:\Rules\a.iLogicVb.
        /// iLogicExtension.OnSaveDocument reuses the same set.
        /// </summary>
        public static readonly char[] CharsToTrim = new char[] { '"', ' ' };

        private readonly Inventor.Application inventor;

        private readonly iLogicExec iLogic;

        private readonly iLogicExtensionsConfig config;

        /// <summary>
        /// Set by Start and read by Stop, so handlers are detached from the same events object they
        /// were attached to.
        /// </summary>
        private ApplicationEvents applicationEvents;

        public InventorEventHandler(Inventor.Application inventor, iLogicExtensionsConfig config, iLogicExec iLogic)
        {
            this.inventor = inventor;
            this.config = config;
            this.iLogic = iLogic;
        }

        /// <summary>
        /// Hooks the close, new and open events; saves reach the module through OnSaveDocument.
        /// </summary>
        public void Start()
        {
            applicationEvents = inventor.ApplicationEvents;
            applicationEvents.OnCloseDocument += ApplicationEvents_OnCloseDocument;
            applicationEvents.OnNewDocument += ApplicationEvents_OnNewDocument;
            applicationEvents.OnOpenDocument += ApplicationEvents_OnOpenDocument;
        }

        /// <summary>
        /// Requires a prior Start. Before Start the field is still null and the first unsubscribe
        /// throws.
        /// </summary>
        public void Stop()
        {
            applicationEvents.OnCloseDocument -= ApplicationEvents_OnCloseDocument;
            applicationEvents.OnNewDocument -= ApplicationEvents_OnNewDocument;
            applicationEvents.OnOpenDocument -= ApplicationEvents_OnOpenDocument;
            applicationEvents = null;
        }

        private void ApplicationEvents_OnCloseDocument(_Document documentObject, string fullDocumentName, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // The out parameter is assigned first so that it is set on every path, including the
            // early return and the catch.
            handlingCode = HandlingCodeEnum.kEventHandled;
            string ruleName = config.BeforeCloseRuleName.Trim(CharsToTrim);
            try
            {
                // Rules run only in the before phase of a close, so the document is still open
                // while the rule works on it.
                if (beforeOrAfter != EventTimingEnum.kBefore || !config.RunRuleBeforeClose)
                {
                    return;
                }
                // The closing document's full name is added to the event's own context map, which
                // then reaches the rule as its arguments.
                context.Add("FullDocumentName", fullDocumentName);
                iLogic.RunExternalRuleWithArguments((Document)documentObject, ruleName, context);
            }
            catch (Exception ex)
            {
                log.Error($"Selhalo spusteni pravidla iLogic {ruleName} pred zavrenim dokumentu {documentObject.FullDocumentName}", ex);
            }
        }

        private void ApplicationEvents_OnNewDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventHandled;
            string ruleName = config.AfterNewRuleName.Trim(CharsToTrim);
            try
            {
                // Only the after phase is used, so the rule sees the new document once it exists.
                // No FullDocumentName entry is added here.
                if (beforeOrAfter != EventTimingEnum.kAfter || !config.RunRuleAfterNew)
                {
                    return;
                }
                iLogic.RunExternalRuleWithArguments((Document)documentObject, ruleName, context);
            }
            catch (Exception ex)
            {
                log.Error($"Selhalo spusteni pravidla iLogic {ruleName} po vytvoreni dokumentu {documentObject.FullDocumentName}", ex);
            }
        }

        private void ApplicationEvents_OnOpenDocument(_Document documentObject, string fullDocumentName, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventHandled;
            // This check sits ahead of the trim and the try, so a disabled or before-phase open
            // does no further work.
            if (beforeOrAfter != EventTimingEnum.kAfter || !config.RunRuleAfterOpen)
            {
                return;
            }
            string ruleName = config.AfterOpenRuleName.Trim(CharsToTrim);
            try
            {
                context.Add("FullDocumentName", fullDocumentName);
                iLogic.RunExternalRuleWithArguments((Document)documentObject, ruleName, context);
            }
            catch (Exception ex)
            {
                log.Error($"Selhalo spusteni pravidla iLogic {ruleName} po otevreni dokumentu {documentObject.FullDocumentName}", ex);
            }
        }
    }
}
