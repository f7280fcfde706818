// Stand-in for the CAD program's API (namespace Inventor): the user name, the error manager (its
// messages go to stdout), the content library, object collections and split buttons. It is not the
// CAD program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public partial class Application
    {
        /// <summary>The user name of the application options.</summary>
        public string UserName { get; set; } = System.Environment.UserName;

        public ErrorManager ErrorManager { get; } = new ErrorManager();

        public ContentCenter ContentCenter { get; } = new ContentCenter();
    }

    public partial class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object ObjectsToAdd = null) => new ObjectCollection();
    }

    public partial class ObjectCollection : ObjectList<object>
    {
        public void Add(object Object) => Items.Add(Object);

        public void Clear() => Items.Clear();
    }

    public partial class CommandControls
    {
        /// <summary>A split button that shows the last used of its buttons, first the first one.</summary>
        public CommandControl AddSplitButtonMRU(ObjectCollection ButtonDefinitions, bool UseLargeIcon = false, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = AddButton((ButtonDefinition)ButtonDefinitions[1], UseLargeIcon, true, TargetControlInternalName, InsertBeforeTargetControl);
            foreach (ButtonDefinition definition in ButtonDefinitions) control.ChildControls.AddButton(definition, UseLargeIcon);
            return control;
        }
    }

    public partial class CommandControl
    {
        public CommandControls ChildControls { get; } = new CommandControls();
    }

    /// <summary>
    /// The host's error manager: messages gather in nested sections, Show writes them to stdout
    /// (one line each, indented by level) instead of holding the run in a dialog.
    /// </summary>
    public partial class ErrorManager
    {
        internal sealed class Message
        {
            public string Text;
            public List<Message> Children = new List<Message>();
        }

        private readonly List<Message> messages = new List<Message>();
        internal readonly Stack<MessageSection> Sections = new Stack<MessageSection>();

        private List<Message> Current => Sections.Count > 0 ? Sections.Peek().Messages : messages;

        public bool IsMessageSectionActive => Sections.Count > 0;
        public bool HasErrors => messages.Count > 0;

        public MessageSection StartMessageSection()
        {
            var section = new MessageSection(this);
            Sections.Push(section);
            return section;
        }

        public void AddMessage(string Message, bool Severe = false, object Context = null) => Current.Add(new Message { Text = Message });

        public void Show(string Title, bool ModalDisplay = true, bool ShowDetails = true)
        {
            HostOutput.Write($"[error manager] {Title}");
            void Write(IEnumerable<Message> list, int level)
            {
                foreach (var message in list)
                {
                    HostOutput.Write($"[error manager] {new string(' ', 2 * level)}{message.Text}");
                    Write(message.Children, level + 1);
                }
            }
            Write(messages, 1);
        }

        public void Clear()
        {
            messages.Clear();
            Sections.Clear();
        }

        internal void Close(MessageSection section)
        {
            if (Sections.Count == 0 || Sections.Peek() != section) return;
            Sections.Pop();
            Current.AddRange(section.Messages);
        }
    }

    public partial class MessageSection
    {
        private readonly ErrorManager manager;
        internal List<ErrorManager.Message> Messages = new List<ErrorManager.Message>();

        internal MessageSection(ErrorManager manager) { this.manager = manager; }

        /// <summary>The messages added in this section become the children of one summary message.</summary>
        public void AdoptMessages(string SummaryMessage, bool Severe = false, object Context = null) =>
            Messages = new List<ErrorManager.Message> { new ErrorManager.Message { Text = SummaryMessage, Children = Messages } };

        public void End() => manager.Close(this);
    }

    /// <summary>The content library; the stand-in's is empty.</summary>
    public partial class ContentCenter
    {
        public ContentTreeViewNode TreeViewTopNode { get; } = new ContentTreeViewNode { InternalName = "", DisplayName = "Content Center" };
    }

    public partial class ContentTreeViewNode
    {
        public string InternalName { get; internal set; }
        public string DisplayName { get; internal set; }
        public ContentTreeViewNodes ChildNodes { get; } = new ContentTreeViewNodes();
        public ContentFamilies Families { get; } = new ContentFamilies();
    }

    public partial class ContentTreeViewNodes : ObjectList<ContentTreeViewNode> { }

    public partial class ContentFamilies : ObjectList<ContentFamily> { }

    public partial class ContentFamily
    {
        public string InternalName { get; internal set; }
        public string DisplayName { get; internal set; }
    }
}
