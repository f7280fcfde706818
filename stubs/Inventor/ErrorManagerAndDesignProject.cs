// Stand-in for the CAD program's API (namespace Inventor): the error manager (its messages go to
// stdout and it answers as the user would: the next queued answer, else OK) and the design project
// (the host's default: no library paths). It is not the CAD program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Windows.Forms;

namespace Inventor
{
    /// <summary>
    /// Each application lazily creates one error manager and one design project manager; messages
    /// collect in a shared list that Show prints and then empties.
    /// </summary>
    public enum ButtonTypeEnum { kOKButton = 1, kCancelButton = 2, kYesButton = 3, kNoButton = 4 }

    public partial class Application
    {
        private ErrorManager errorManager;

        public ErrorManager ErrorManager => errorManager ??= new ErrorManager(this);

        private DesignProjectManager designProjectManager;

        public DesignProjectManager DesignProjectManager => designProjectManager ??= new DesignProjectManager(this);
    }

    public partial class ErrorManager
    {
        private readonly Application application;
        private readonly List<string> messages = new List<string>();

        internal ErrorManager(Application application) { this.application = application; }

        public MessageSection StartMessageSection()
        {
            OpenSections++;
            return new MessageSection(messages) { Manager = this };
        }

        public void AddMessage(string Message, bool Severe = false, object Context = null) => messages.Add(Message);

        /// <summary>
        /// AllowCancel and ShowDetails are ignored here, so a queued Cancel answer comes back even
        /// when AllowCancel is false, unlike the host, which then shows no Cancel button.
        /// </summary>
        public ButtonTypeEnum Show(string Title, bool AllowCancel = true, bool ShowDetails = true)
        {
            HostOutput.Write($"[error manager] {Title}");
            foreach (var message in messages) HostOutput.Write($"[error manager]   {message}");
            messages.Clear();
            var answer = application.PromptAnswers.Count > 0 ? application.PromptAnswers.Dequeue() : DialogResult.OK;
            var button = answer == DialogResult.Cancel ? ButtonTypeEnum.kCancelButton : answer == DialogResult.Yes ? ButtonTypeEnum.kYesButton : answer == DialogResult.No ? ButtonTypeEnum.kNoButton : ButtonTypeEnum.kOKButton;
            HostOutput.Write($"[error manager] -> {button}");
            return button;
        }
    }

    /// <summary>The messages added since the section started; AdoptMessages puts them under one summary.</summary>
    public partial class MessageSection
    {
        private readonly List<string> messages;
        private readonly int start;

        internal MessageSection(List<string> messages)
        {
            this.messages = messages;
            start = messages.Count;
        }

        public void AdoptMessages(string SummaryMessage, bool Severe = false, object Context = null)
        {
            for (var i = start; i < messages.Count; i++) messages[i] = "  " + messages[i];
            messages.Insert(start, SummaryMessage);
        }
    }

    public partial class DesignProjectManager
    {
        public DesignProject ActiveDesignProject => activeDesignProject ??= Find() ?? new DesignProject();
    }

    public partial class DesignProject
    {
        public ProjectPaths LibraryPaths { get; } = new ProjectPaths();

        public string ContentCenterPath { get; internal set; } = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Content Center Files");
    }

    public partial class ProjectPaths : ObjectList<ProjectPath>
    {
    }

    public partial class ProjectPath
    {
        public string Path { get; internal set; }
    }
}
