// Stand-in for the CAD program's API (namespace Inventor): the user's input events (context menu,
// command activation), the document windows and their cameras, dockable window children, held in
// memory. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public enum SelectionDeviceEnum { kGraphicsWindowSelection = 13057, kBrowserSelection = 13058 }

    public delegate void UserInputEventsSink_OnContextMenuEventHandler(SelectionDeviceEnum SelectionDevice, NameValueMap AdditionalInfo, CommandBar CommandBar);

    public delegate void UserInputEventsSink_OnActivateCommandEventHandler(string CommandName, NameValueMap Context);

    public partial class CommandManager
    {
        public UserInputEvents UserInputEvents { get; } = new UserInputEvents();
    }

    public partial class UserInputEvents
    {
        public event UserInputEventsSink_OnContextMenuEventHandler OnContextMenu;
        public event UserInputEventsSink_OnActivateCommandEventHandler OnActivateCommand;

        /// <summary>The user opened a context menu: the add-ins may add to it before it shows.</summary>
        public void FireContextMenu(SelectionDeviceEnum selectionDevice, CommandBar commandBar) =>
            OnContextMenu?.Invoke(selectionDevice, new NameValueMap(), commandBar);

        /// <summary>A command of the host (e.g. AppFileSaveCmd) starts.</summary>
        public void FireActivateCommand(string commandName) => OnActivateCommand?.Invoke(commandName, new NameValueMap());
    }

    /// <summary>A menu: the host's context menu holds its own entries, then what the add-ins add.</summary>
    public partial class CommandBar
    {
        public CommandBar(Application application, params string[] builtInEntries)
        {
            Application = application;
            foreach (var entry in builtInEntries) Controls.Add(new CommandBarControl(entry.Split(':')[0], entry.Split(':')[1], null));
        }

        public Application Application { get; }
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public partial class CommandBarControls : ObjectList<CommandBarControl>
    {
        internal void Add(CommandBarControl control) => Items.Add(control);

        /// <summary>Before is the one-based position to insert at; 0 or none appends.</summary>
        public CommandBarControl AddButton(ButtonDefinition ButtonDefinition, object Before = null)
        {
            var control = new CommandBarControl(ButtonDefinition.InternalName, ButtonDefinition.DisplayName, ButtonDefinition);
            var before = Before == null ? 0 : Convert.ToInt32(Before);
            if (before >= 1 && before <= Count) Items.Insert(before - 1, control);
            else Items.Add(control);
            return control;
        }
    }

    public partial class CommandBarControl
    {
        internal CommandBarControl(string internalName, string displayName, ControlDefinition controlDefinition)
        {
            InternalName = internalName;
            DisplayName = displayName;
            ControlDefinition = controlDefinition;
        }

        public string InternalName { get; }
        public string DisplayName { get; }
        public ControlDefinition ControlDefinition { get; }

        public override string ToString() => $"{DisplayName} ({InternalName})";
    }

    public partial class Application
    {
        private readonly List<View> views = new List<View>();

        /// <summary>One window per visible open document.</summary>
        public Views Views
        {
            get
            {
                views.RemoveAll(v => !v.Document.Open || !v.Document.Visible);
                foreach (var document in Documents.Where(d => d.Visible && views.All(v => v.Document != d))) views.Add(new View(document));
                return new Views(views);
            }
        }

        public View ActiveView => Views.FirstOrDefault(v => v.Document == ActiveDocument);
    }

    public partial class Views : ObjectList<View>
    {
        internal Views(IEnumerable<View> views) { Items.AddRange(views); }
    }

    /// <summary>A document window: its camera is kept in memory; Camera hands out a copy that Apply puts back.</summary>
    public partial class View
    {
        internal readonly Document Document;
        internal Point Eye = new Point { Z = 100 };
        internal Point Target = new Point();
        internal UnitVector UpVector = new UnitVector { Y = 1, Z = 0 };

        internal View(Document document) { Document = document; }

        public object Parent => Document;
        public string Caption => Document.DisplayName + ":1";
        public Camera Camera => new Camera(this);

        public override string ToString() => Caption;
    }

    public partial class Camera
    {
        private readonly View view;

        internal Camera(View view)
        {
            this.view = view;
            Eye = new Point { X = view.Eye.X, Y = view.Eye.Y, Z = view.Eye.Z };
            Target = new Point { X = view.Target.X, Y = view.Target.Y, Z = view.Target.Z };
            UpVector = new UnitVector { X = view.UpVector.X, Y = view.UpVector.Y, Z = view.UpVector.Z };
        }

        public object Parent => view;
        public Point Eye { get; set; }
        public Point Target { get; set; }
        public UnitVector UpVector { get; set; }

        public void Apply()
        {
            view.Eye = new Point { X = Eye.X, Y = Eye.Y, Z = Eye.Z };
            view.Target = new Point { X = Target.X, Y = Target.Y, Z = Target.Z };
            view.UpVector = new UnitVector { X = UpVector.X, Y = UpVector.Y, Z = UpVector.Z };
        }
    }

    public partial class DockableWindow
    {
        public bool ShowVisibilityCheckBox { get; set; } = true;

        public void AddChild(IntPtr hwnd) => Children.Add(hwnd.ToInt64());

        public void Clear() => Children.Clear();
    }
}
