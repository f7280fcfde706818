// Stand-in for the CAD program's API (namespace Inventor): mini toolbars (check boxes and value
// editors with OK, Apply and Cancel) and what a dockable window shows. It is not the CAD program;
// see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Inventor
{
    public delegate void MiniToolbarSink_OnOKEventHandler();

    public delegate void MiniToolbarSink_OnApplyEventHandler();

    public delegate void MiniToolbarSink_OnCancelEventHandler();

    public partial class CommandManager
    {
        /// <summary>The mini toolbars made and not deleted; the host stand-in fills the visible one.</summary>
        public List<MiniToolbar> MiniToolbars { get; } = new List<MiniToolbar>();

        public MiniToolbar CreateMiniToolbar()
        {
            var toolbar = new MiniToolbar(this);
            MiniToolbars.Add(toolbar);
            return toolbar;
        }
    }

    /// <summary>A small toolbar in the graphics window; the user's OK, Apply and Cancel fire its events.</summary>
    public partial class MiniToolbar
    {
        private readonly CommandManager owner;

        internal MiniToolbar(CommandManager owner)
        {
            this.owner = owner;
            Controls = new MiniToolbarControls(owner.Application);
        }

        public MiniToolbarControls Controls { get; }
        public bool ShowOK { get; set; }
        public bool ShowApply { get; set; }
        public bool ShowCancel { get; set; }
        public bool Visible { get; set; }

        public event MiniToolbarSink_OnOKEventHandler OnOK;
        public event MiniToolbarSink_OnApplyEventHandler OnApply;
        public event MiniToolbarSink_OnCancelEventHandler OnCancel;

        public void Delete()
        {
            Visible = false;
            owner.MiniToolbars.Remove(this);
        }

        /// <summary>The user's clicks, as the host stand-in makes them.</summary>
        public void PressOK() => OnOK?.Invoke();

        public void PressApply() => OnApply?.Invoke();

        public void PressCancel() => OnCancel?.Invoke();

        public override string ToString() => string.Join(", ", Controls.Select(c => c.ToString()));
    }

    public partial class MiniToolbarControls : ObjectList<MiniToolbarControl>
    {
        private readonly Application application;

        internal MiniToolbarControls(Application application) { this.application = application; }

        public MiniToolbarCheckBox AddCheckBox(string InternalName, string DisplayName, string ToolTipText, bool Checked = false)
        {
            var checkBox = new MiniToolbarCheckBox { InternalName = InternalName, DisplayName = DisplayName, ToolTipText = ToolTipText, Checked = Checked };
            Items.Add(checkBox);
            return checkBox;
        }

        /// <summary>An editor of a length: its expression is read in the units of the document being edited.</summary>
        public MiniToolbarValueEditor AddValueEditor(string InternalName, string ToolTipText, object UnitsType, string Expression = "", string Label = "")
        {
            var editor = new MiniToolbarValueEditor(application) { InternalName = InternalName, DisplayName = Label, ToolTipText = ToolTipText, Expression = Expression };
            Items.Add(editor);
            return editor;
        }
    }

    public partial class MiniToolbarControl
    {
        public string InternalName { get; internal set; }
        public string DisplayName { get; internal set; }
        public string ToolTipText { get; set; }
    }

    public partial class MiniToolbarCheckBox : MiniToolbarControl
    {
        public bool Checked { get; set; }

        public override string ToString() => $"{DisplayName}={Checked}";
    }

    public partial class MiniToolbarValueEditor : MiniToolbarControl
    {
        /// <summary>Centimetres (database units) per length unit.</summary>
        private static readonly Dictionary<string, double> Lengths = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            ["mm"] = 0.1, ["cm"] = 1, ["m"] = 100, ["in"] = 2.54, ["ft"] = 30.48,
        };

        private readonly Application application;

        internal MiniToolbarValueEditor(Application application) { this.application = application; }

        public string Expression { get; set; }

        /// <summary>
        /// The expression's value in database units (cm): a number with a length unit, or without
        /// one in the document's length units (its root's lengthUnits, default mm).
        /// </summary>
        public double Value
        {
            get
            {
                var match = Regex.Match(Expression ?? "", @"^\s*([-+]?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?)\s*([a-zA-Z]*)\s*$");
                var units = match.Groups[2].Value.Length > 0 ? match.Groups[2].Value : application.ActiveEditDocument?.Xml.Attr("lengthUnits", "mm") ?? "mm";
                if (!match.Success || !Lengths.TryGetValue(units, out var factor)) throw new ArgumentException($"'{Expression}' is not a length.");
                return Math.Round(double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) * factor, 10);
            }
        }

        public override string ToString() => $"{DisplayName}={Expression}";
    }

    public partial class DockableWindow
    {
        /// <summary>
        /// The host stand-in shows what the window holds: the text of each label of its child
        /// windows, with the label's colour.
        /// </summary>
        private void Shown()
        {
            HostOutput.Write($"[window] {Title}");
            foreach (var hwnd in Children)
            {
                var child = System.Windows.Forms.Control.FromHandle(new IntPtr(hwnd));
                foreach (var label in Labels(child))
                    HostOutput.Write($"[window]   {label.Text} (#{label.BackColor.R:X2}{label.BackColor.G:X2}{label.BackColor.B:X2})");
            }
        }

        private static IEnumerable<System.Windows.Forms.Label> Labels(System.Windows.Forms.Control control) =>
            control == null ? Enumerable.Empty<System.Windows.Forms.Label>()
            : control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c is System.Windows.Forms.Label l ? new[] { l } : Labels(c));
    }
}
