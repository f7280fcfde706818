using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Inventor;
using log4net;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Commands;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I
{
    /// <summary>
    /// The main add-in: it serves the modules (client id, application, culture, one shared
    /// configuration manager, licence status), builds their ribbon, passes the save events on to
    /// them and loads extensions such as Labs through its Automation.
    /// </summary>
    [Guid("0e77709f-2dfa-4e12-960d-836f654a3f78")]
    public class StandardAddInServer : ApplicationAddInServer, IModuleServer, ICommandHandler, IExtensionLoader
    {
        public const string T4IClientId = "{0e77709f-2dfa-4e12-960d-836f654a3f78}";

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly List<IModule> modules = new List<IModule>();
        private T4IRibbonUi ribbonUi;
        private ApplicationEvents applicationEvents;
        private EditSettingsCmd editSettingsCmd;

        public string ClientId => T4IClientId;

        public CommandCategory CmdCategory => ribbonUi?.CommandCategory;

        public IConfigManager ConfigurationManager { get; private set; }

        public Inventor.Application ThisApplication { get; private set; }

        public CultureInfo Culture { get; private set; }

        /// <summary>
        /// The licence component is not part of this program, so no licence is valid: the
        /// commands that require one stay disabled.
        /// </summary>
        public bool? LicenseStatus => false;

        /// <summary>
        /// The modules in the order they were activated, extensions last.
        /// </summary>
        public IReadOnlyList<IModule> Modules => modules;

        public object Automation => this;

        /// <summary>
        /// The modules this add-in hosts. The iLogic extension comes last: it places its rule buttons
        /// on panels the other modules build.
        /// </summary>
        private static IEnumerable<IModule> CreateModules() => new IModule[]
        {
            new Valrizo.T4I.CommandsExtension.CommandsExtension(),
            new Valrizo.T4I.QRCodeTools.QRCodeTools(),
            new Helpdesk.Helpdesk(),
            new PlusPackPublisher.PlusPackPublisher(),
            new Valrizo.T4I.PropertiesEditor.PropertiesEditor(),
            new Valrizo.T4I.DisplayNameEditor.DisplayNameEditor(),
            new Valrizo.T4I.AutoProperties.AutoProperties(),
            new PlusPackQuantities.PlusPackQuantities(),
            new iLogicExtension.iLogicExtension(),
        };

        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            ThisApplication = addInSiteObject.Application;
            Culture = new CultureInfo(ThisApplication.Locale);
            ConfigurationManager = new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I");

            ribbonUi = new T4IRibbonUi(ThisApplication, ClientId);

            foreach (var module in CreateModules())
            {
                try
                {
                    module.Activate(this);
                    module.CreateRibbonUi(ribbonUi);
                    modules.Add(module);
                }
                catch (Exception ex)
                {
                    log.Error($"Module {module.GetType().FullName} failed to load", ex);
                }
            }

            editSettingsCmd = new EditSettingsCmd(this, () => modules);
            ribbonUi.CreateCommandButton(editSettingsCmd, "Settings", (ICommandIcon)null, "Settings of the T4I modules", "Opens the settings of every T4I module", CommandTypesEnum.kQueryOnlyCmdType);
            ribbonUi.DefaultAsmRibbonPanel.CommandControls.AddButton(editSettingsCmd.ButtonDefinition);
            ribbonUi.DefaultPrtRibbonPanel.CommandControls.AddButton(editSettingsCmd.ButtonDefinition);
            ribbonUi.DefaultDrwRibbonPanel.CommandControls.AddButton(editSettingsCmd.ButtonDefinition);

            applicationEvents = ThisApplication.ApplicationEvents;
            applicationEvents.OnSaveDocument += ApplicationEvents_OnSaveDocument;

            ApplyLicenseAndTheme();
        }

        public void Deactivate()
        {
            if (applicationEvents != null) applicationEvents.OnSaveDocument -= ApplicationEvents_OnSaveDocument;
            applicationEvents = null;

            foreach (var module in modules)
            {
                try
                {
                    module.Deactivate();
                }
                catch (Exception ex)
                {
                    log.Error($"Module {module.GetType().FullName} failed to unload", ex);
                }
            }
            modules.Clear();

            ribbonUi?.Dispose();
            ribbonUi = null;
            ThisApplication = null;
        }

        public void ExecuteCommand(int commandID)
        {
        }

        /// <summary>
        /// Activates the extension with this server, builds its ribbon and hosts it like a module.
        /// </summary>
        public void LoadExtension(IExtension module)
        {
            module.Activate(this);
            module.CreateRibbonUi(ribbonUi);
            modules.Add(module);
            ApplyLicenseAndTheme();
        }

        public void CommandStarted(ICommand command) => log.Info($"{command.GetType().Name} started");

        public void CommandSuccessful(ICommand command) => log.Info($"{command.GetType().Name} successful");

        public void CommandFailed(ICommand command, Exception ex) => log.Error($"{command.GetType().Name} failed", ex);

        private void ApplyLicenseAndTheme()
        {
            ribbonUi.SetLicensedCommandsEnabled(LicenseStatus == true);
            ribbonUi.SwitchCommandIconsByTheme(ThisApplication.ThemeManager.ActiveTheme.Name);
        }

        /// <summary>
        /// Every module sees the save before and after it; the save is canceled when one module
        /// cancels it.
        /// </summary>
        private void ApplicationEvents_OnSaveDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            foreach (var module in modules.ToList())
            {
                try
                {
                    module.OnSaveDocument((Document)documentObject, beforeOrAfter, context, out var moduleCode);
                    if (moduleCode == HandlingCodeEnum.kEventCanceled) handlingCode = HandlingCodeEnum.kEventCanceled;
                }
                catch (Exception ex)
                {
                    log.Error($"Module {module.GetType().FullName} failed on save of {documentObject.FullDocumentName}", ex);
                }
            }
        }
    }
}
