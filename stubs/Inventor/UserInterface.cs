// Stand-in for the CAD program's API (namespace Inventor): ribbons, commands and the user
// interface's events, held in memory. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using stdole;

namespace Inventor
{
    /// <summary>
    /// Keeps the CAD API's user-interface objects in memory: ribbons, tabs, panels and their
    /// controls, button definitions, command categories, balloon tips, dockable windows and web
    /// browser dialogs. The manager's constructor fills five ribbons with built-in tabs and panels
    /// from a fixed table. Adding a tab, panel or control places it after a named target, before it
    /// when asked, or at the end when no target matches. Events and buttons call their handlers
    /// directly when the Fire, Execute or Help methods run, while prompts, balloons and browser
    /// navigation are written to the host's output instead of being shown.
    /// </summary>
    public enum CommandTypesEnum
    {
        kShapeEditCmdType = 1, kQueryOnlyCmdType = 2, kFileOperationsCmdType = 4, kFilePropertyEditCmdType = 8,
        kUpdateWithReferencesCmdType = 16, kNonShapeEditCmdType = 32, kEditMaskCmdType = 57, kReferencesChangeCmdType = 64,
        kSchemaChangeCmdType = 128, kNonShareableCmdType = 256
    }

    public enum ButtonDisplayEnum { kDisplayTextInLearningMode = 39169, kAlwaysDisplayText = 39170, kNoTextWithIcon = 39171 }

    public enum EnvironmentStateEnum { kActivateEnvironmentState = 25601, kTerminateEnvironmentState = 25602, kResumeEnvironmentState = 25603, kSuspendEnvironmentState = 25604 }

    public enum DockingStateEnum { kFloat = 12545, kDockTop = 12546, kDockBottom = 12547, kDockRight = 12548, kDockLeft = 12549, kDockLastKnown = 12550 }

    public enum WindowsSizeEnum { kMaximize = 12801, kMinimize = 12802, kNormalWindow = 12803, kNoSize = 12804 }

    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);

    public delegate void ButtonDefinitionSink_OnHelpEventHandler(NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void UserInterfaceEventsSink_OnEnvironmentChangeEventHandler(Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler(NameValueMap Context);

    public partial class Environment
    {
        public string InternalName { get; internal set; }
        public string DisplayName { get; internal set; }
    }

    public partial class UserInterfaceEvents
    {
        public event UserInterfaceEventsSink_OnEnvironmentChangeEventHandler OnEnvironmentChange;
        public event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;

        /// <summary>
        /// These Fire methods are not part of Inventor's UserInterfaceEvents; the stub raises its
        /// events through them, each time with a new empty context, and returns the handling code a
        /// handler set, or kEventNotHandled when no handler is attached.
        /// </summary>
        public void FireResetRibbonInterface() => OnResetRibbonInterface?.Invoke(new NameValueMap());

        public HandlingCodeEnum FireEnvironmentChange(Environment environment, EnvironmentStateEnum state, EventTimingEnum timing)
        {
            var code = HandlingCodeEnum.kEventNotHandled;
            OnEnvironmentChange?.Invoke(environment, state, timing, new NameValueMap(), out code);
            return code;
        }
    }

    public partial class UserInterfaceManager
    {
        /// <summary>The host's own ribbons with the built-in tabs and panels that the add-ins place buttons on.</summary>
        private static readonly string[][] BuiltIn =
        {
            new[] { "ZeroDoc", "id_TabTools:id_PanelP_ToolsOptions" },
            new[] { "Part", "id_TabModel:id_PanelA_ModelWorkFeatures", "id_TabSketch:id_PanelP_2DSketchDraw", "id_TabView:id_PanelP_ViewWindow,id_PanelP_ShowPanels", "id_TabTools:id_PanelP_ToolsOptions" },
            new[] { "Assembly", "id_TabAssemble:id_PanelA_AssemblePosition,id_PanelA_ModelWorkFeatures", "id_TabManage:id_PanelA_AssembleManage", "id_TabView:id_PanelP_ViewWindow,id_PanelP_ShowPanels", "id_TabTools:id_PanelP_ToolsOptions" },
            new[] { "Drawing", "id_TabPlaceViews:id_PanelD_PlaceViewsCreate", "id_TabAnnotate:id_PanelD_AnnotateDimension", "id_TabView:id_PanelP_ViewWindow,id_PanelP_ShowPanels", "id_TabTools:id_PanelP_ToolsOptions" },
            new[] { "Presentation", "id_TabPresentation:id_PanelN_PresentationCreate", "id_TabTools:id_PanelP_ToolsOptions" },
        };

        internal UserInterfaceManager(Application application)
        {
            Application = application;
            foreach (var ribbon in BuiltIn)
            {
                var r = Ribbons.AddRibbon(ribbon[0]);
                foreach (var tabDef in ribbon.Skip(1))
                {
                    var parts = tabDef.Split(':');
                    var tab = r.RibbonTabs.Add(parts[0], parts[0], "");
                    foreach (var panel in parts[1].Split(',')) tab.RibbonPanels.Add(panel, panel, "");
                }
            }
        }

        public Application Application { get; }
        public Ribbons Ribbons { get; } = new Ribbons();
        public UserInterfaceEvents UserInterfaceEvents { get; } = new UserInterfaceEvents();
        public BalloonTips BalloonTips { get; } = new BalloonTips();
        public DockableWindows DockableWindows { get; } = new DockableWindows();

        /// <summary>Every control that shows the definition, wherever it was placed.</summary>
        public ObjectsEnumerator AllReferencedControls(ControlDefinition controlDefinition)
        {
            var controls = Ribbons.SelectMany(r => r.AllControls()).Where(c => c.ControlDefinition == controlDefinition);
            return new ObjectsEnumerator(controls.Cast<object>());
        }
    }

    public partial class ObjectsEnumerator : ObjectList<object>
    {
        public ObjectsEnumerator(IEnumerable<object> items) { Items.AddRange(items); }
    }

    public partial class Ribbons : ObjectList<Ribbon>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public Ribbon this[string internalName] => Items.FirstOrDefault(r => r.InternalName == internalName) ?? throw new ArgumentException($"No ribbon '{internalName}'.");

        internal Ribbon AddRibbon(string internalName)
        {
            var ribbon = new Ribbon { InternalName = internalName };
            Items.Add(ribbon);
            return ribbon;
        }
    }

    public partial class Ribbon
    {
        public string InternalName { get; internal set; }
        public RibbonTabs RibbonTabs { get; } = new RibbonTabs();
        public CommandControls QuickAccessControls { get; } = new CommandControls();

        internal IEnumerable<CommandControl> AllControls() =>
            QuickAccessControls.Concat(RibbonTabs.SelectMany(t => t.RibbonPanels).SelectMany(p => p.CommandControls.Concat(p.SlideoutControls)));
    }

    /// <summary>Tabs and panels are kept in order; a missing internal name throws as the host does.</summary>
    public partial class RibbonTabs : ObjectList<RibbonTab>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public RibbonTab this[string internalName] => Items.FirstOrDefault(t => t.InternalName == internalName) ?? throw new ArgumentException($"No tab '{internalName}'.");

        public RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTabInternalName = "", bool InsertBeforeTargetTab = false, bool Contextual = false)
        {
            if (Items.Any(t => t.InternalName == InternalName)) throw new ArgumentException($"Tab '{InternalName}' exists.");
            var tab = new RibbonTab(this) { DisplayName = DisplayName, InternalName = InternalName, ClientId = ClientId, Contextual = Contextual };
            Insert(Items, tab, Items.FindIndex(t => t.InternalName == TargetTabInternalName), InsertBeforeTargetTab);
            return tab;
        }

        internal static void Insert<T>(List<T> list, T item, int target, bool before)
        {
            if (target < 0) list.Add(item);
            else list.Insert(before ? target : target + 1, item);
        }
    }

    public partial class RibbonTab
    {
        private readonly RibbonTabs owner;

        internal RibbonTab(RibbonTabs owner) { this.owner = owner; }

        public string DisplayName { get; set; }
        public string InternalName { get; internal set; }
        public string ClientId { get; internal set; }
        public bool Contextual { get; internal set; }
        public bool Visible { get; set; } = true;
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();

        public void Delete() => owner.RemoveItem(this);
    }

    public partial class RibbonPanels : ObjectList<RibbonPanel>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public RibbonPanel this[string internalName] => Items.FirstOrDefault(p => p.InternalName == internalName) ?? throw new ArgumentException($"No panel '{internalName}'.");

        public RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName = "", bool InsertBeforeTargetPanel = false)
        {
            if (Items.Any(p => p.InternalName == InternalName)) throw new ArgumentException($"Panel '{InternalName}' exists.");
            var panel = new RibbonPanel(this) { DisplayName = DisplayName, InternalName = InternalName, ClientId = ClientId };
            RibbonTabs.Insert(Items, panel, Items.FindIndex(p => p.InternalName == TargetPanelInternalName), InsertBeforeTargetPanel);
            return panel;
        }
    }

    public partial class RibbonPanel
    {
        private readonly RibbonPanels owner;

        internal RibbonPanel(RibbonPanels owner) { this.owner = owner; }

        public string DisplayName { get; set; }
        public string InternalName { get; internal set; }
        public string ClientId { get; internal set; }
        public bool Visible { get; set; } = true;
        public CommandControls CommandControls { get; } = new CommandControls();
        public CommandControls SlideoutControls { get; } = new CommandControls();

        public void Delete() => owner.RemoveItem(this);
    }

    public partial class CommandControls : ObjectList<CommandControl>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public CommandControl this[string internalName] => Items.FirstOrDefault(c => c.InternalName == internalName) ?? throw new ArgumentException($"No control '{internalName}'.");

        public CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = new CommandControl(this) { ControlDefinition = ButtonDefinition, UseLargeIcon = UseLargeIcon, ShowText = ShowText };
            RibbonTabs.Insert(Items, control, Items.FindIndex(c => TargetControlInternalName != "" && c.InternalName == TargetControlInternalName), InsertBeforeTargetControl);
            return control;
        }

        public CommandControl AddSeparator(string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = new CommandControl(this) { IsSeparator = true };
            RibbonTabs.Insert(Items, control, Items.FindIndex(c => TargetControlInternalName != "" && c.InternalName == TargetControlInternalName), InsertBeforeTargetControl);
            return control;
        }
    }

    public partial class CommandControl
    {
        private readonly CommandControls owner;

        internal CommandControl(CommandControls owner) { this.owner = owner; }

        public ControlDefinition ControlDefinition { get; internal set; }
        public string InternalName => ControlDefinition?.InternalName ?? "";
        public string DisplayName => ControlDefinition?.DisplayName ?? "";
        public bool UseLargeIcon { get; set; }
        public bool ShowText { get; set; }
        public bool IsSeparator { get; internal set; }
        public bool Visible { get; set; } = true;

        public void Delete() => owner.RemoveItem(this);
    }

    public partial class CommandManager
    {
        internal CommandManager(Application application) { Application = application; ControlDefinitions.Application = application; }

        public Application Application { get; }
        public ControlDefinitions ControlDefinitions { get; } = new ControlDefinitions();
        public CommandCategories CommandCategories { get; } = new CommandCategories();
    }

    public partial class ControlDefinitions : ObjectList<ControlDefinition>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public ControlDefinition this[string internalName] => Items.FirstOrDefault(c => c.InternalName == internalName) ?? throw new ArgumentException($"No control definition '{internalName}'.");

        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId = null, string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null, ButtonDisplayEnum ButtonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode)
        {
            if (Items.Any(c => c.InternalName == InternalName)) throw new ArgumentException($"Control definition '{InternalName}' exists.");
            var button = new ButtonDefinition(this)
            {
                DisplayName = DisplayName, InternalName = InternalName, Classification = Classification, ClientId = ClientId as string,
                DescriptionText = DescriptionText, ToolTipText = ToolTipText, StandardIcon = StandardIcon as IPictureDisp, LargeIcon = LargeIcon as IPictureDisp,
                ButtonDisplay = ButtonDisplay
            };
            Items.Add(button);
            return button;
        }
    }

    public partial class ControlDefinition
    {
        private readonly ControlDefinitions owner;

        internal ControlDefinition(ControlDefinitions owner) { this.owner = owner; }

        public string DisplayName { get; set; }
        public string InternalName { get; internal set; }
        public string ClientId { get; internal set; }
        public string DescriptionText { get; set; }
        public string ToolTipText { get; set; }
        public CommandTypesEnum Classification { get; internal set; }
        public bool Enabled { get; set; } = true;
        public IPictureDisp StandardIcon { get; set; }
        public IPictureDisp LargeIcon { get; set; }

        public void Delete() => owner.RemoveItem(this);
    }

    /// <summary>The host's button: Execute fires OnExecute as a click does.</summary>
    public partial class ButtonDefinition : ButtonDefinitionObject
    {
        internal ButtonDefinition(ControlDefinitions owner) : base(owner) { }
    }

    /// <summary>The host's button as its base API object.</summary>
    public partial class ButtonDefinitionObject : ControlDefinition
    {
        internal ButtonDefinitionObject(ControlDefinitions owner) : base(owner) { }

        public ButtonDisplayEnum ButtonDisplay { get; set; }
        public bool Pressed { get; set; }

        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
        public event ButtonDefinitionSink_OnHelpEventHandler OnHelp;

        public void Execute() => OnExecute?.Invoke(new NameValueMap());

        /// <summary>
        /// The Synchronous argument is ignored here, so the handlers have always run before the
        /// call returns, whereas in Inventor a false value lets Execute2 return before the command
        /// runs.
        /// </summary>
        public void Execute2(bool Synchronous) => Execute();

        public HandlingCodeEnum Help()
        {
            var code = HandlingCodeEnum.kEventNotHandled;
            OnHelp?.Invoke(new NameValueMap(), out code);
            return code;
        }
    }

    public partial class CommandCategories : ObjectList<CommandCategory>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public CommandCategory this[string internalName] => Items.FirstOrDefault(c => c.InternalName == internalName) ?? throw new ArgumentException($"No command category '{internalName}'.");

        public CommandCategory Add(string DisplayName, string InternalName, object ClientId = null)
        {
            var category = new CommandCategory { DisplayName = DisplayName, InternalName = InternalName, ClientId = ClientId as string };
            Items.Add(category);
            return category;
        }
    }

    public partial class CommandCategory : ObjectList<ControlDefinition>
    {
        public string DisplayName { get; set; }
        public string InternalName { get; internal set; }
        public string ClientId { get; internal set; }

        public void Add(ControlDefinition Definition) => Items.Add(Definition);
    }

    public partial class BalloonTips : ObjectList<BalloonTip>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public BalloonTip this[string internalName] => Items.FirstOrDefault(b => b.InternalName == internalName) ?? throw new ArgumentException($"No balloon tip '{internalName}'.");

        public BalloonTip Add(string InternalName, string Title, string Message)
        {
            var tip = new BalloonTip { InternalName = InternalName, Title = Title, Message = Message };
            Items.Add(tip);
            return tip;
        }
    }

    public partial class BalloonTip
    {
        public string InternalName { get; internal set; }
        public string Title { get; set; }
        public string Message { get; set; }

        public void Display(string message = null)
        {
            if (message != null) Message = message;
            // The tip is written to the host's output instead of shown as a balloon in the
            // program's window, and a message passed in also replaces the stored one.
            HostOutput.Write($"[balloon] {Title}: {Message}");
        }
    }

    public partial class DockableWindows : ObjectList<DockableWindow>
    {
        [System.Runtime.CompilerServices.IndexerName("At")]
        public DockableWindow this[string internalName] => Items.FirstOrDefault(d => d.InternalName == internalName) ?? throw new ArgumentException($"No dockable window '{internalName}'.");

        public DockableWindow Add(string ClientId, string InternalName, string Title)
        {
            var window = new DockableWindow(this) { ClientId = ClientId, InternalName = InternalName, Title = Title };
            Items.Add(window);
            return window;
        }
    }

    /// <summary>A window docked in the host's frame; it holds the window handles put into it.</summary>
    public partial class DockableWindow
    {
        private readonly DockableWindows owner;

        internal DockableWindow(DockableWindows owner) { this.owner = owner; }

        public string ClientId { get; internal set; }
        public string InternalName { get; internal set; }
        public string Title { get; set; }
        public bool Visible { get => visible; set { visible = value; if (value) Shown(); } }
        private bool visible;
        public bool IsCustomized { get; set; }
        public DockingStateEnum DockingState { get; set; } = DockingStateEnum.kFloat;
        public List<long> Children { get; } = new List<long>();

        public void AddChild(long hwnd) => Children.Add(hwnd);

        public void SetDockingState(DockingStateEnum dockingState) => DockingState = dockingState;

        public void Delete2(bool deleteChildren = false) => owner.RemoveItem(this);
    }

    public partial class ThemeManager
    {
        public Theme ActiveTheme { get; set; } = new Theme { Name = "LightTheme" };
    }

    public partial class Theme
    {
        public string Name { get; set; }
    }

    public partial class SoftwareVersion
    {
        public int Major { get; set; } = 28;
        public int Minor { get; set; }
        public string DisplayVersion => $"{Major}.{Minor}";
        public string DisplayName => $"Version {DisplayVersion}";
    }
}

namespace Inventor
{
    public partial class CommandManager
    {
        /// <summary>
        /// The host's prompt: the stand-in writes it to stdout and answers with the next queued
        /// answer of Application.PromptAnswers, else with the default button.
        /// </summary>
        public System.Windows.Forms.DialogResult PromptMessage(string Prompt, string Caption, System.Windows.Forms.MessageBoxButtons Buttons, System.Windows.Forms.MessageBoxIcon Icon, System.Windows.Forms.MessageBoxDefaultButton DefaultButton, PromptMessageRestrictionsEnum Restrictions)
        {
            var answers = Answers(Buttons);
            // Without a queued answer, the default button picks the answer, because WinForms
            // numbers its default buttons 0, 256, 512 and so on; for example, YesNo with Button3
            // gives 512 / 256 = 2, which is clamped to index 1, so No.
            var answer = Application.PromptAnswers.Count > 0 ? Application.PromptAnswers.Dequeue() : answers[System.Math.Min(answers.Length - 1, ((int)DefaultButton) / 256)];
            HostOutput.Write($"[prompt] {Caption}: {Prompt} -> {answer}");
            return answer;
        }

        private static System.Windows.Forms.DialogResult[] Answers(System.Windows.Forms.MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OKCancel: return new[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel };
                case System.Windows.Forms.MessageBoxButtons.YesNo: return new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No };
                case System.Windows.Forms.MessageBoxButtons.YesNoCancel: return new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No, System.Windows.Forms.DialogResult.Cancel };
                case System.Windows.Forms.MessageBoxButtons.RetryCancel: return new[] { System.Windows.Forms.DialogResult.Retry, System.Windows.Forms.DialogResult.Cancel };
                case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore: return new[] { System.Windows.Forms.DialogResult.Abort, System.Windows.Forms.DialogResult.Retry, System.Windows.Forms.DialogResult.Ignore };
                default: return new[] { System.Windows.Forms.DialogResult.OK };
            }
        }
    }
}

namespace Inventor
{
    public partial class Application
    {
        public WebBrowserDialogs WebBrowserDialogs { get; } = new WebBrowserDialogs();
    }

    public partial class WebBrowserDialogs : ObjectList<WebBrowserDialog>
    {
        /// <summary>Null when no dialog has that internal name.</summary>
        [System.Runtime.CompilerServices.IndexerName("At")]
        public WebBrowserDialog this[string internalName] => Items.FirstOrDefault(d => d.InternalName == internalName);

        public WebBrowserDialog Add(string InternalName, bool Modal)
        {
            var dialog = new WebBrowserDialog { InternalName = InternalName, Modal = Modal };
            Items.Add(dialog);
            return dialog;
        }
    }

    /// <summary>The host's web browser window: the stand-in shows no page, it writes what it was asked to open.</summary>
    public partial class WebBrowserDialog
    {
        public string InternalName { get; internal set; }
        public bool Modal { get; internal set; }
        public int HWND { get; internal set; }
        public WindowsSizeEnum WindowState { get; set; } = WindowsSizeEnum.kNormalWindow;
        public string LocationURL { get; private set; }

        public void Navigate(string URL)
        {
            LocationURL = URL;
            HostOutput.Write($"[browser] {InternalName}: {URL}");
        }
    }
}
