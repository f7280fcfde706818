// Stand-in for the CAD program's API (namespace Inventor): the application object, its events and
// add-in registry, held in memory. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Inventor
{
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void ApplicationEventsSink_OnOpenDocumentEventHandler(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void ApplicationEventsSink_OnCloseDocumentEventHandler(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void ApplicationEventsSink_OnNewDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void ApplicationEventsSink_OnActivateDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void ApplicationEventsSink_OnApplicationOptionChangeEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public enum PromptMessageRestrictionsEnum { kNoRestriction = 0, kNone = 0, kNonSpecific = 1, kDontShowAgain = 2 }

    /// <summary>The running CAD program as the add-ins see it.</summary>
    public partial class Application
    {
        public Application()
        {
            UserInterfaceManager = new UserInterfaceManager(this);
            CommandManager = new CommandManager(this);
            Documents = new Documents(this);
        }

        public string Caption { get; set; } = "CAD host stand-in";
        public UserInterfaceManager UserInterfaceManager { get; }
        public CommandManager CommandManager { get; }
        public Documents Documents { get; }
        public ApplicationEvents ApplicationEvents { get; } = new ApplicationEvents();
        public ApplicationAddIns ApplicationAddIns { get; } = new ApplicationAddIns();
        public ThemeManager ThemeManager { get; } = new ThemeManager();
        public SoftwareVersion SoftwareVersion { get; } = new SoftwareVersion();
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        /// <summary>
        /// LanguageName and Locale are fixed defaults here, whatever the machine's language; the
        /// host reports the language it runs in. StandardAddInServer builds its CultureInfo from
        /// Locale.
        /// </summary>
        public string LanguageName { get; set; } = "English";
        public int Locale { get; set; } = 1033;

        /// <summary>The host's frame window; the stand-in has none.</summary>
        public int MainFrameHWND { get; set; }

        public int Left { get; set; }
        public int Top { get; set; }
        /// <summary>
        /// The position and size are fixed defaults in this stub; the host reports the actual
        /// position and size of its main window.
        /// </summary>
        public int Width { get; set; } = 1280;
        public int Height { get; set; } = 800;

        /// <summary>The document of the active window.</summary>
        public Document ActiveDocument { get; internal set; }

        /// <summary>The document being edited in place, else the active document.</summary>
        public Document ActiveEditDocument => ActiveEditObject as Document ?? ActiveDocument;

        /// <summary>
        /// Writable in this stub; in the host it is read-only and follows the user entering or
        /// leaving in-place editing.
        /// </summary>
        public object ActiveEditObject { get; set; }

        public DocumentTypeEnum ActiveDocumentType => ActiveDocument?.DocumentType ?? DocumentTypeEnum.kNoDocument;

        /// <summary>Answers a prompt as the user would: the host stand-in takes the next queued answer, else the default button.</summary>
        public Queue<DialogResult> PromptAnswers { get; } = new Queue<DialogResult>();
    }

    public partial class TransientObjects
    {
        public NameValueMap CreateNameValueMap() => new NameValueMap();
    }

    public partial class ApplicationEvents
    {
        public event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
        public event ApplicationEventsSink_OnOpenDocumentEventHandler OnOpenDocument;
        public event ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument;
        public event ApplicationEventsSink_OnNewDocumentEventHandler OnNewDocument;
        public event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        public event ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange;

        /// <summary>Fires the save event; the save goes on unless a handler cancels it.</summary>
        internal bool FireSave(Document document, EventTimingEnum timing, NameValueMap context)
        {
            var canceled = false;
            foreach (ApplicationEventsSink_OnSaveDocumentEventHandler handler in OnSaveDocument?.GetInvocationList() ?? new Delegate[0])
            {
                handler(document, timing, context, out var code);
                canceled |= code == HandlingCodeEnum.kEventCanceled;
            }
            return !canceled;
        }

        internal bool FireOpen(Document document, string fullDocumentName, EventTimingEnum timing)
        {
            var canceled = false;
            foreach (ApplicationEventsSink_OnOpenDocumentEventHandler handler in OnOpenDocument?.GetInvocationList() ?? new Delegate[0])
            {
                handler(document, fullDocumentName, timing, new NameValueMap(), out var code);
                canceled |= code == HandlingCodeEnum.kEventCanceled;
            }
            return !canceled;
        }

        internal bool FireClose(Document document, EventTimingEnum timing)
        {
            var canceled = false;
            foreach (ApplicationEventsSink_OnCloseDocumentEventHandler handler in OnCloseDocument?.GetInvocationList() ?? new Delegate[0])
            {
                handler(document, document.FullDocumentName, timing, new NameValueMap(), out var code);
                canceled |= code == HandlingCodeEnum.kEventCanceled;
            }
            return !canceled;
        }

        internal void FireNew(Document document, EventTimingEnum timing)
        {
            foreach (ApplicationEventsSink_OnNewDocumentEventHandler handler in OnNewDocument?.GetInvocationList() ?? new Delegate[0])
                handler(document, timing, new NameValueMap(), out _);
        }

        internal void FireActivate(Document document, EventTimingEnum timing)
        {
            foreach (ApplicationEventsSink_OnActivateDocumentEventHandler handler in OnActivateDocument?.GetInvocationList() ?? new Delegate[0])
                handler(document, timing, new NameValueMap(), out _);
        }
    }

    /// <summary>What an add-in implements for the host to load it.</summary>
    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public partial class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application) { Application = application; }

        public Application Application { get; }
    }

    public partial class ApplicationAddIns : ObjectList<ApplicationAddIn>
    {
        /// <summary>Throws for an unknown id, as the host does.</summary>
        public ApplicationAddIn get_ItemById(string ClientId) =>
            Items.FirstOrDefault(a => string.Equals(a.ClientId, ClientId, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException($"No add-in '{ClientId}'.");

        /// <summary>Registers an add-in as its manifest would.</summary>
        public ApplicationAddIn Register(string clientId, string displayName, ApplicationAddInServer server)
        {
            var addIn = new ApplicationAddIn { ClientId = clientId, DisplayName = displayName, Server = server };
            Items.Add(addIn);
            return addIn;
        }
    }

    public partial class ApplicationAddIn
    {
        public string ClientId { get; internal set; }
        public string DisplayName { get; internal set; }
        public bool Activated { get; private set; }
        public ApplicationAddInServer Server { get; internal set; }

        /// <summary>The add-in's own API, as its server hands it out.</summary>
        public object Automation => Server?.Automation;

        public void Activate(Application application)
        {
            // FirstTime is always true here; the host passes true only on the first load after the
            // add-in is installed or its interface is reset, and false otherwise. The host's own
            // Activate also takes no argument.
            Server.Activate(new ApplicationAddInSite(application), true);
            Activated = true;
        }

        public void Deactivate()
        {
            if (!Activated) return;
            Activated = false;
            Server.Deactivate();
        }
    }
}
