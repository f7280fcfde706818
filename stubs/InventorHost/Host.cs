// Stand-in for the CAD program (see README, "Stand-ins"): it creates the API stand-in's
// Application, loads the add-ins as the program would, opens a document, selects, picks, clicks
// buttons, drives the dialogs they open and saves. It is not the CAD program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Inventor;

namespace InventorHost
{
    public class Host : IDisposable
    {
        public const string MainAddInId = "{0e77709f-2dfa-4e12-960d-836f654a3f78}";
        public const string LabsAddInId = "{93d490e0-9729-40e3-a6a2-7198055f7154}";
        public const string LabsStandaloneAddInId = "{93d490e0-9729-40e3-a6a2-7198055f7155}";

        private readonly Queue<string> dialogSpecs = new Queue<string>();
        private readonly HashSet<Form> driven = new HashSet<Form>();
        private Timer dialogTimer;

        public Host()
        {
            Application = new Inventor.Application();
        }

        public Inventor.Application Application { get; }

        /// <summary>Labs alone, through its standalone server, instead of the main add-in with Labs in it.</summary>
        public bool LabsStandalone { get; set; }

        /// <summary>Labs' standard server without the main add-in it loads into (it refuses to load).</summary>
        public bool WithoutMainAddIn { get; set; }

        /// <summary>
        /// Registers and activates the add-ins as the CAD program does: its own rule engine and
        /// translators first, then the main add-in, then the extensions that load into it. A failed
        /// activation is reported and the add-in stays out.
        /// </summary>
        public void Start()
        {
            Register(RuleEngine.RuleEngineAddInServer.ClientId, "Rule engine", new RuleEngine.RuleEngineAddInServer());
            Application.ApplicationAddIns.RegisterTranslators();
            if (LabsStandalone)
            {
                Register(LabsStandaloneAddInId, "T4I Labs", new Valrizo.T4I.Labs.StandaloneAddInServer());
            }
            else
            {
                if (!WithoutMainAddIn) Register(MainAddInId, "T4I", new Valrizo.T4I.StandardAddInServer());
                Register(LabsAddInId, "T4I Labs", new Valrizo.T4I.Labs.StandardAddInServer());
            }
            foreach (var addIn in Application.ApplicationAddIns)
            {
                try
                {
                    addIn.Activate(Application);
                }
                catch (Exception ex)
                {
                    HostOutput.Write($"[addin] {addIn.DisplayName} failed to load: {ex.Message}");
                }
            }
        }

        public ApplicationAddIn Register(string clientId, string displayName, ApplicationAddInServer server) =>
            Application.ApplicationAddIns.Register(clientId, displayName, server);

        public Document Open(string path) => Application.Documents.Open(path);

        /// <summary>A new document of that kind (Part, Assembly, Drawing, Presentation), as File New makes it.</summary>
        /// <summary>A new document of that kind (Part, Assembly, Drawing...), or made from that template file.</summary>
        public Document New(string kind)
        {
            if (!System.IO.File.Exists(kind)) return Application.Documents.Add((DocumentTypeEnum)Enum.Parse(typeof(DocumentTypeEnum), $"k{kind}DocumentObject"));
            var template = System.IO.Path.GetFullPath(kind);
            var type = System.Xml.Linq.XDocument.Load(template).Root.Attribute("type")?.Value;
            return Application.Documents.Add((DocumentTypeEnum)Enum.Parse(typeof(DocumentTypeEnum), $"k{type}DocumentObject"), template);
        }

        public void Close() => Application.ActiveDocument.Close();

        public void Select(string name)
        {
            var document = Application.ActiveEditDocument;
            document.SelectSet.Select(document.FindObject(name));
        }

        public void QueuePick(string name) => Application.CommandManager.PendingPicks.Enqueue(name);

        /// <summary>Edits the named object (a sketch) of the active document, as a double-click does.</summary>
        public void Edit(string name)
        {
            var target = Application.ActiveEditDocument.FindObject(name);
            target.GetType().GetMethod("Edit", Type.EmptyTypes).Invoke(target, null);
        }

        /// <summary>
        /// Opens the context menu on the current selection, as a right-click does: the host's own
        /// entries, then what the add-ins add; returns the entries.
        /// </summary>
        public IEnumerable<string> ContextMenu()
        {
            var menu = Application.ActiveEditDocument?.SelectSet.Count > 0
                ? new CommandBar(Application, "PartVisibilityCtxCmd:Visibility", "AppiPropertiesCmd:iProperties")
                : new CommandBar(Application, "AppZoomallCmd:Zoom All");
            Application.CommandManager.UserInputEvents.FireContextMenu(SelectionDeviceEnum.kGraphicsWindowSelection, menu);
            return menu.Controls.Select(c => $"[menu] {c}");
        }

        /// <summary>
        /// The next dialog that opens gets these fills and presses: "name=value;...;button", each
        /// name a control's Name or Text.
        /// </summary>
        public void QueueDialog(string spec)
        {
            dialogSpecs.Enqueue(spec);
            StartDialogDriver();
        }

        private ButtonDefinition Button(string button)
        {
            var definition = Application.CommandManager.ControlDefinitions
                .FirstOrDefault(c => c.InternalName == button || c.DisplayName == button) as ButtonDefinition;
            if (definition == null) HostOutput.Write($"[run] no button '{button}'");
            return definition;
        }

        /// <summary>F1 on the button of that internal or display name: the program asks the button for its help.</summary>
        public void Help(string button)
        {
            var definition = Button(button);
            if (definition == null) return;
            HostOutput.Write($"[help] {definition.DisplayName}");
            StartDialogDriver();
            definition.Help();
        }

        /// <summary>Clicks the button of that internal or display name when it is enabled.</summary>
        public bool Run(string button)
        {
            var definition = Button(button);
            if (definition == null) return false;
            if (!definition.Enabled)
            {
                HostOutput.Write($"[run] '{definition.DisplayName}' is disabled");
                return false;
            }
            HostOutput.Write($"[run] {definition.DisplayName}");
            StartDialogDriver();
            try
            {
                definition.Execute();
                DriveMiniToolbar();
            }
            catch (Exception ex)
            {
                // The CAD program survives a command that throws, or a press of its mini toolbar; it reports the error.
                HostOutput.Write($"[run] '{definition.DisplayName}' failed: {ex.GetBaseException().Message}");
            }
            return true;
        }

        /// <summary>
        /// A mini toolbar that the click left open takes the next queued spec, as a dialog does:
        /// "name=value;...;OK|Apply|Cancel", each name a control's internal name, the last part of
        /// it or its label. With none queued it is described and canceled.
        /// </summary>
        private void DriveMiniToolbar()
        {
            var toolbar = Application.CommandManager.MiniToolbars.LastOrDefault(t => t.Visible);
            if (toolbar == null) return;
            HostOutput.Write($"[toolbar] {toolbar}");
            if (dialogSpecs.Count == 0)
            {
                HostOutput.Write("[toolbar] no input given: canceled");
                toolbar.PressCancel();
                return;
            }
            foreach (var step in dialogSpecs.Dequeue().Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                var eq = step.IndexOf('=');
                if (eq < 0)
                {
                    HostOutput.Write($"[toolbar] press {step}");
                    if (step == "OK") toolbar.PressOK();
                    else if (step == "Apply") toolbar.PressApply();
                    else if (step == "Cancel") toolbar.PressCancel();
                    else HostOutput.Write($"[toolbar] no button '{step}'");
                    continue;
                }
                var name = step.Substring(0, eq);
                var value = step.Substring(eq + 1);
                var control = toolbar.Controls.FirstOrDefault(c => c.InternalName == name || c.InternalName.EndsWith("." + name) || c.DisplayName == name);
                if (control is MiniToolbarCheckBox checkBox) checkBox.Checked = bool.Parse(value);
                else if (control is MiniToolbarValueEditor editor) editor.Expression = value;
                else
                {
                    HostOutput.Write($"[toolbar] no control '{name}'");
                    continue;
                }
                HostOutput.Write($"[toolbar] {control}");
            }
        }


        /// <summary>The user's Save command: it starts as AppFileSaveCmd and ends a sketch edit before saving.</summary>
        public void Save()
        {
            StartDialogDriver();
            Application.CommandManager.UserInputEvents.FireActivateCommand("AppFileSaveCmd");
            (Application.ActiveEditObject as PlanarSketch)?.ExitEdit();
            var document = Application.ActiveDocument;
            // A new document goes where the Save As dialog proposes: its display name, in the current folder.
            if (string.IsNullOrEmpty(document.FullFileName)) document.SaveAs(System.IO.Path.GetFullPath(document.DisplayName + Extensions[document.DocumentType]), false);
            else document.Save();
        }

        private static readonly Dictionary<DocumentTypeEnum, string> Extensions = new Dictionary<DocumentTypeEnum, string>
        {
            [DocumentTypeEnum.kPartDocumentObject] = ".ipt", [DocumentTypeEnum.kAssemblyDocumentObject] = ".iam",
            [DocumentTypeEnum.kDrawingDocumentObject] = ".idw", [DocumentTypeEnum.kPresentationDocumentObject] = ".ipn",
        };

        /// <summary>Every ribbon, tab, panel and control, with the state of each button.</summary>
        public IEnumerable<string> ListRibbon()
        {
            foreach (var ribbon in Application.UserInterfaceManager.Ribbons)
            {
                yield return $"Ribbon {ribbon.InternalName}";
                foreach (var control in ribbon.QuickAccessControls)
                    yield return $"  Quick access: {Describe(control)}";
                foreach (var tab in ribbon.RibbonTabs)
                {
                    yield return $"  Tab {tab.DisplayName} ({tab.InternalName})";
                    foreach (var panel in tab.RibbonPanels)
                    {
                        yield return $"    Panel {panel.DisplayName} ({panel.InternalName})";
                        foreach (var control in panel.CommandControls.Concat(panel.SlideoutControls))
                            yield return $"      {Describe(control)}";
                    }
                }
            }
        }

        private static string Describe(CommandControl control) =>
            control.IsSeparator ? "---" : $"[{(control.ControlDefinition.Enabled ? "enabled" : "disabled")}] {control.DisplayName} ({control.InternalName})";

        private void StartDialogDriver()
        {
            if (dialogTimer != null) return;
            dialogTimer = new Timer { Interval = 200 };
            dialogTimer.Tick += (s, e) => DriveDialogs();
            dialogTimer.Start();
        }

        /// <summary>
        /// A modal dialog gets the next queued spec; with none queued it is described and canceled,
        /// so that a run never waits on it. A dialog is driven each time it is shown.
        /// </summary>
        private void DriveDialogs()
        {
            var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (form == null || !driven.Add(form)) return;
            form.VisibleChanged += Hidden;
            HostOutput.Write($"[dialog] {form.Text}");
            if (dialogSpecs.Count == 0)
            {
                HostOutput.Write("[dialog] no input given: canceled");
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            foreach (var step in dialogSpecs.Dequeue().Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                var eq = step.IndexOf('=');
                var control = Find(form, eq < 0 ? step : step.Substring(0, eq));
                if (control == null && eq > 0 && FillGrid(form, step.Substring(0, eq), step.Substring(eq + 1))) continue;
                if (control == null)
                {
                    HostOutput.Write($"[dialog] no control '{step}'");
                    continue;
                }
                // As a user's click does, so the control that is left validates its input.
                control.Focus();
                if (eq < 0)
                {
                    HostOutput.Write($"[dialog] press {control.Text}");
                    // A busy timer does not tick: a new one drives the dialog that the press may open.
                    dialogTimer.Dispose();
                    dialogTimer = null;
                    StartDialogDriver();
                    if (control is Button button) button.PerformClick();
                    else if (control is IButtonControl b) b.PerformClick();
                    continue;
                }
                Fill(control, step.Substring(eq + 1));
            }
        }

        private void Hidden(object sender, EventArgs e)
        {
            var form = (Form)sender;
            if (form.Visible) return;
            form.VisibleChanged -= Hidden;
            driven.Remove(form);
        }

        /// <summary>
        /// A control by its Name, the one shown first; a button by its text; the control right of the
        /// label of that text, as a file dialog's "File name:"; else by "parent.child" names.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            var dot = name.IndexOf('.');
            return parent.Controls.Find(name, true).OrderBy(c => !c.Visible).FirstOrDefault()
                ?? All(parent).FirstOrDefault(c => c.Text == name && (c is ButtonBase))
                ?? All(parent).OfType<Label>().Where(l => l.Text == name).Select(l => l.Parent.Controls.Cast<Control>()
                    .Where(c => c.Left >= l.Right && c.Top < l.Bottom && c.Bottom > l.Top).OrderBy(c => c.Left).FirstOrDefault()).FirstOrDefault(c => c != null)
                ?? (dot > 0 && Find(parent, name.Substring(0, dot)) is Control outer ? Find(outer, name.Substring(dot + 1)) : null);
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// A setting of the object that a property grid of the dialog shows, by its property name,
        /// set as the user sets it in the grid.
        /// </summary>
        private static bool FillGrid(Control form, string name, string value)
        {
            foreach (var grid in All(form).OfType<PropertyGrid>().Where(g => g.SelectedObject != null))
            {
                var property = System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject)[name];
                if (property == null || !property.IsBrowsable || property.IsReadOnly) continue;
                property.SetValue(grid.SelectedObject, property.Converter.ConvertFromInvariantString(value));
                grid.Refresh();
                HostOutput.Write($"[dialog] {property.Category}: {name} = {property.GetValue(grid.SelectedObject)}");
                return true;
            }
            return false;
        }

        private static void Fill(Control control, string value)
        {
            HostOutput.Write($"[dialog] {control.Name} = {value}");
            switch (control)
            {
                case CheckBox checkBox: checkBox.Checked = bool.Parse(value); break;
                case RadioButton radio: radio.Checked = bool.Parse(value); break;
                case NumericUpDown numeric: numeric.Value = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
                case ComboBox combo when combo.DropDownStyle == ComboBoxStyle.DropDownList:
                    combo.SelectedIndex = combo.Items.Cast<object>().Select(i => combo.GetItemText(i)).ToList().IndexOf(value);
                    break;
                case ListBox list: list.SelectedIndex = list.Items.Cast<object>().Select(i => list.GetItemText(i)).ToList().IndexOf(value); break;
                case TreeView tree: tree.SelectedNode = Nodes(tree.Nodes).FirstOrDefault(n => n.Text == value); break;
                case TabControl tabs: tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == value); break;
                case UserControl box when box.Controls.OfType<System.Windows.Forms.TextBox>().Count() == 1: box.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = value; break;
                default: control.Text = value; break;
            }
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        public void Dispose()
        {
            dialogTimer?.Dispose();
            foreach (var addIn in Application.ApplicationAddIns.Reverse())
            {
                try
                {
                    addIn.Deactivate();
                }
                catch (Exception ex)
                {
                    HostOutput.Write($"[addin] {addIn.DisplayName} failed to unload: {ex.Message}");
                }
            }
        }
    }
}
