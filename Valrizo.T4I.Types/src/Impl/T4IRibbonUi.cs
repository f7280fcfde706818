/*
 * Places the add-in's commands on Inventor's assembly, part and drawing ribbons and keeps their
 * buttons in step with the licence state and the theme. Tabs, panels and the command category are
 * looked up by fixed internal name and created only when the lookup throws, so later reads return
 * the existing item. T4I commands whose buttons are made here are recorded in a list, and
 * SetLicensedCommandsEnabled and SwitchCommandIconsByTheme walk that list; other buttons are left
 * alone.
 */
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Inventor;
using stdole;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using File = System.IO.File;

namespace Valrizo.T4I.Types.Impl
{
    public class T4IRibbonUi : RibbonUI
    {
        public const string IntNamePrefix = "MimeNo";
        /// <summary>
        /// These internal names are the lookup keys, so changing one makes the next lookup miss and
        /// create another category, tab or panel under the new name.
        /// </summary>
        public const string DefaultCommandCategoryIntName = "MimeNo_CommandCategory";
        public const string DefaultAsmRibbonTabIntName = "MimeNo_AsmTab";
        public const string DefaultPrtRibbonTabIntName = "MimeNo_PrtTab";
        public const string DefaultDrwRibbonTabIntName = "MimeNo_DrwTab";
        public const string DefaultAsmRibbonPanelIntName = "MimeNo_AsmPanel";
        public const string DefaultPrtRibbonPanelIntName = "MimeNo_PrtPanel";
        public const string DefaultDrwRibbonPanelIntName = "MimeNo_DrwPanel";
        public const string ExtensionsAsmRibbonTabIntName = "MimeNo_Ext_AsmTab";
        public const string ExtensionsPrtRibbonTabIntName = "MimeNo_Ext_PrtTab";
        public const string ExtensionsDrwRibbonTabIntName = "MimeNo_Ext_DrwTab";
        public const string ExtensionsAsmRibbonPanelIntName = "MimeNo_Ext_AsmPanel";
        public const string ExtensionsPrtRibbonPanelIntName = "MimeNo_Ext_PrtPanel";
        public const string ExtensionsDrwRibbonPanelIntName = "MimeNo_Ext_DrwPanel";

        /// <summary>
        /// Only Compact is used, appended to the default panel names: DefaultAsmRibbonPanel looks
        /// up "MimeNo_AsmPanel_v2", while the extensions panels use their names with no suffix.
        /// </summary>
        public const string Classic = "_v1";
        public const string Compact = "_v2";

        private readonly Inventor.Application inventor;
        private readonly string defaultPanelDisplayName;
        private readonly string defaultTabDisplayName;
        private readonly string extensionsPanelDisplayName;
        private readonly string extensionsTabDisplayName;
        /// <summary>
        /// The T4I commands whose buttons were made with their light and dark icons; the enable
        /// and icon loops act on them.
        /// </summary>
        private readonly List<T4ICommand> t4iCommands = new List<T4ICommand>();

        public T4IRibbonUi(
            Inventor.Application inventor,
            string clientId,
            string defaultTabDisplayName = "Be.Smart T4I",
            string defaultPanelDisplayName = "Be.Smart T4I",
            string extensionsTabDisplayName = "T4I Extensions",
            string extensionsPanelDisplayName = "T4I Extensions") : base(inventor, clientId)
        {
            this.inventor = inventor;
            this.defaultTabDisplayName = defaultTabDisplayName;
            this.defaultPanelDisplayName = defaultPanelDisplayName;
            this.extensionsTabDisplayName = extensionsTabDisplayName;
            this.extensionsPanelDisplayName = extensionsPanelDisplayName;

            // The category is found or created during construction, so CommandCategory is already
            // set before any button is created.
            CreateCommandCategory(inventor, clientId, defaultTabDisplayName);
        }

        public CommandCategory CommandCategory { get; private set; }

        /// <summary>
        /// Every read looks up the tab and then the panel again; the first read creates both with
        /// the constructor's display names, and later reads find them.
        /// </summary>
        public RibbonPanel DefaultAsmRibbonPanel => DefaultRibbonPanel(DefaultAsmRibbonTab, $"{DefaultAsmRibbonPanelIntName}{Compact}");

        public RibbonTab DefaultAsmRibbonTab => DefaultRibbonTab(Ribbons.AssemblyRibbon, DefaultAsmRibbonTabIntName);

        public RibbonPanel DefaultDrwRibbonPanel => DefaultRibbonPanel(DefaultDrwRibbonTab, $"{DefaultDrwRibbonPanelIntName}{Compact}");

        public RibbonTab DefaultDrwRibbonTab => DefaultRibbonTab(Ribbons.DrawingRibbon, DefaultDrwRibbonTabIntName);

        public RibbonPanel DefaultPrtRibbonPanel => DefaultRibbonPanel(DefaultPrtRibbonTab, $"{DefaultPrtRibbonPanelIntName}{Compact}");

        public RibbonTab DefaultPrtRibbonTab => DefaultRibbonTab(Ribbons.PartRibbon, DefaultPrtRibbonTabIntName);

        public RibbonPanel ExtensionsAsmRibbonPanel => ExtensionsRibbonPanel(ExtensionsAsmRibbonTab, ExtensionsAsmRibbonPanelIntName);

        public RibbonTab ExtensionsAsmRibbonTab => ExtensionsRibbonTab(Ribbons.AssemblyRibbon, ExtensionsAsmRibbonTabIntName);

        public RibbonPanel ExtensionsDrwRibbonPanel => ExtensionsRibbonPanel(ExtensionsDrwRibbonTab, ExtensionsDrwRibbonPanelIntName);

        public RibbonTab ExtensionsDrwRibbonTab => ExtensionsRibbonTab(Ribbons.DrawingRibbon, ExtensionsDrwRibbonTabIntName);

        public RibbonPanel ExtensionsPrtRibbonPanel => ExtensionsRibbonPanel(ExtensionsPrtRibbonTab, ExtensionsPrtRibbonPanelIntName);

        public RibbonTab ExtensionsPrtRibbonTab => ExtensionsRibbonTab(Ribbons.PartRibbon, ExtensionsPrtRibbonTabIntName);

        /// <summary>
        /// Creates the command's button with the icon of the active theme. A T4I command keeps
        /// both icons, so that the licence and theme switches below reach it, and answers the
        /// button's help.
        /// </summary>
        public void CreateCommandButton(ICommand command, string displayName, Icon lightIcon, Icon darkIcon, string description, string toolTip, CommandTypesEnum commandType = CommandTypesEnum.kEditMaskCmdType)
        {
            // When there is no dark icon, both theme slots share the light command icon.
            var lightCommandIcon = new CommandIcon(lightIcon);
            var darkCommandIcon = darkIcon == null ? lightCommandIcon : new CommandIcon(darkIcon);
            // IconByTheme returns one of the two Icon objects passed in, so this reference
            // comparison tells which command icon to use.
            var icon = inventor.IconByTheme(lightIcon, darkIcon) == lightIcon ? lightCommandIcon : darkCommandIcon;

            // This calls the overload below, which already disables and records a licensed T4I
            // command; the lines after it replace its icons with the two theme icons.
            CreateCommandButton(command, displayName, icon, description, toolTip, commandType);

            if (command is T4ICommand t4iCommand)
            {
                t4iCommand.LightIcon = lightCommandIcon;
                t4iCommand.DarkIcon = darkCommandIcon;
                // Help is wired only through this overload; a button made with a single icon gets
                // no OnHelp handler.
                t4iCommand.ButtonDefinition.OnHelp += t4iCommand.OnHelp;
                t4iCommands.Add(t4iCommand);
            }
        }

        /// <summary>
        /// Creates the command's button with one icon. A T4I command that requires a licence is
        /// gated like the others: its button stays disabled until SetLicensedCommandsEnabled
        /// enables it.
        /// </summary>
        public new void CreateCommandButton(ICommand command, string displayName, ICommandIcon icon = null, string description = "", string toolTip = "", CommandTypesEnum commandType = CommandTypesEnum.kEditMaskCmdType)
        {
            base.CreateCommandButton(command, displayName, icon, description, toolTip, commandType);

            // A T4I command that needs no licence is not recorded by this overload, so neither the
            // licence loop nor the theme loop touches its button.
            if (command is T4ICommand t4iCommand && t4iCommand.RequireLicense)
            {
                // With no icon, both slots get one CommandIcon built from null, so a theme switch
                // still has an object to read.
                t4iCommand.LightIcon = t4iCommand.DarkIcon = icon ?? new CommandIcon(null);
                t4iCommand.ButtonDefinition.Enabled = false;
                t4iCommands.Add(t4iCommand);
            }
        }

        /// <summary>
        /// Commands that need no licence are switched on whatever the flag says, while licensed
        /// ones follow it; for example, false disables every recorded licensed button.
        /// </summary>
        public void SetLicensedCommandsEnabled(bool enabled)
        {
            foreach (var cmd in t4iCommands)
            {
                var bd = cmd.ButtonDefinition;

                // A command whose ButtonDefinition is still null is skipped.
                if (bd == null) continue;

                if (!cmd.RequireLicense)
                {
                    bd.Enabled = true; // always enabled
                    continue;
                }

                bd.Enabled = enabled;
            }
        }

        public void SwitchCommandIconsByTheme(string themeName)
        {
            // The default is dark: any name other than "LightTheme", unknown names included,
            // applies the dark icons.
            bool light = false;

            // These local functions read light only when they are called, so the switch below sets
            // it before the loop uses them.
            IPictureDisp LargeIcon(T4ICommand cmd) => light ? cmd.LightIcon.LargeRibboIcon : cmd.DarkIcon.LargeRibboIcon;
            IPictureDisp SmallIcon(T4ICommand cmd) => light ? cmd.LightIcon.SmallRibboIcon : cmd.DarkIcon.SmallRibboIcon;

            switch (themeName)
            {
                case "LightTheme":
                    light = true; break;
                case "DarkTheme":
                    light = false; break;
                default:
                    break;
            }

            foreach (var cmd in t4iCommands)
            {
                cmd.ButtonDefinition.LargeIcon = LargeIcon(cmd);
                cmd.ButtonDefinition.StandardIcon = SmallIcon(cmd);
            }
        }

        void CreateCommandCategory(Inventor.Application inventor, string clientId, string categoryDisplayName)
        {
            try
            {
                // The indexer throws when no category has this internal name, and the catch then
                // adds one, so an existing category with that name is reused instead of
                // duplicated.
                CommandCategory = inventor.CommandManager.CommandCategories[DefaultCommandCategoryIntName];
            }
            catch
            {
                CommandCategory = inventor.CommandManager.CommandCategories.Add(categoryDisplayName, DefaultCommandCategoryIntName, clientId);
            }
        }

        /// <summary>
        /// Uses the same find-or-create pattern as the category: a failed lookup creates the panel
        /// under the default panel display name.
        /// </summary>
        RibbonPanel DefaultRibbonPanel(RibbonTab ribbonTab, string internalName)
        {
            try
            {
                return ribbonTab.RibbonPanels[internalName];
            }
            catch
            {
                return CreateRibbonPanel(ribbonTab, defaultPanelDisplayName, internalName, "");
            }
        }

        RibbonTab DefaultRibbonTab(Ribbon ribbon, string internalName)
        {
            try
            {
                return ribbon.RibbonTabs[internalName];
            }
            catch
            {
                return CreateRibbonTab(ribbon, defaultTabDisplayName, internalName);
            }
        }

        /// <summary>
        /// Same as DefaultRibbonPanel, but a new panel gets the extensions display name.
        /// </summary>
        RibbonPanel ExtensionsRibbonPanel(RibbonTab ribbonTab, string internalName)
        {
            try
            {
                return ribbonTab.RibbonPanels[internalName];
            }
            catch
            {
                return CreateRibbonPanel(ribbonTab, extensionsPanelDisplayName, internalName, "");
            }
        }

        /// <summary>
        /// Same as DefaultRibbonTab, but a new tab gets the extensions display name.
        /// </summary>
        RibbonTab ExtensionsRibbonTab(Ribbon ribbon, string internalName)
        {
            try
            {
                return ribbon.RibbonTabs[internalName];
            }
            catch
            {
                return CreateRibbonTab(ribbon, extensionsTabDisplayName, internalName);
            }
        }

        public List<RibbonPanel> RibbonPanels
        {
            get
            {
                var type = typeof(T4IRibbonUi).BaseType;
                // Reads the base class's private ribbonPanels field by reflection, so it depends
                // on that field's name; if no such field exists, GetField returns null and the
                // next line throws.
                var field = type.GetField("ribbonPanels", BindingFlags.NonPublic | BindingFlags.Instance);
                var collection = field.GetValue(this) as IEnumerable<object>;
                if (collection == null) return null;
                // Returns a new list holding only the RibbonPanel items, so changing it leaves the
                // base collection as it was.
                return collection.OfType<RibbonPanel>().ToList();
            }
        }
    }
}
