// Stand-in for the CAD program's API (namespace Inventor): the user name, the error manager's
// open message sections and the content library. It is not the CAD program; see README, "Stand-ins".

namespace Inventor
{
    public partial class Application
    {
        /// <summary>The user name of the application options.</summary>
        public string UserName { get; set; } = System.Environment.UserName;

        public ContentCenter ContentCenter { get; } = new ContentCenter();
    }

    /// <summary>Open sections: a section is open from StartMessageSection until its End.</summary>
    public partial class ErrorManager
    {
        internal int OpenSections;

        public bool IsMessageSectionActive => OpenSections > 0;

        public void Clear() => messages.Clear();
    }

    public partial class MessageSection
    {
        internal ErrorManager Manager;

        /// <summary>Closes the section; its messages (adopted or not) stay where they are.</summary>
        public void End()
        {
            if (Manager == null) return;
            Manager.OpenSections--;
            Manager = null;
        }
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
