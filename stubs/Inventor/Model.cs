// Stand-in for the CAD program's API (namespace Inventor): component definitions, work features,
// user coordinate systems, sketches, part features and the model browser, as views on the
// document's XML (README, "Documents"); transactions, the error manager and the progress bar.
// It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Inventor
{
    public partial interface _Document
    {
        SelectSet SelectSet { get; }
    }

    public partial class Document
    {
        /// <summary>A document read from its file has been saved at least once; a new one never.</summary>
        public int FileSaveCounter => string.IsNullOrEmpty(FullFileName) ? 0 : 1;
    }

    public partial class ComponentDefinition
    {
        /// <summary>--select and --pick find sketches, work features, coordinate systems and occurrences (by path) by name.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterModelFinder() => Inventor.Document.ObjectFinders.Add((document, name) =>
        {
            if (!(document is PartDocument || document is AssemblyDocument)) return null;
            var definition = Of(document);
            return definition.Sketches.Cast<object>().Concat(definition.WorkPlanes).Concat(definition.WorkAxes).Concat(definition.WorkPoints)
                       .Concat(definition.UserCoordinateSystems).FirstOrDefault(o => o.ToString() == name)
                   ?? (document is AssemblyDocument assembly ? ComponentOccurrence.FromPath(assembly, name) : null);
        });
    }

    public partial class PartDocument
    {
        public PartComponentDefinition ComponentDefinition => (PartComponentDefinition)Inventor.ComponentDefinition.Of(this);

        /// <summary>The definition being worked on; the stand-in has no flat pattern mode.</summary>
        public object ActivatedObject => ComponentDefinition;

        public new BrowserPanes BrowserPanes => XmlView.Of(Xml, e => new BrowserPanes(this));
    }

    /// <summary>
    /// The document's model: a view on the document's root element, one per document, so that the
    /// same document always gives the same definition.
    /// </summary>
    public partial class ComponentDefinition
    {
        internal readonly XElement X;

        internal ComponentDefinition(XElement x) { X = x; }

        internal static ComponentDefinition Of(Document document) => XmlView.Of<ComponentDefinition>(document.Xml, e =>
        {
            switch (document.DocumentType)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    return document.SubType == Inventor.Document.WeldmentSubType ? new WeldmentComponentDefinition(e) : new AssemblyComponentDefinition(e);
                case DocumentTypeEnum.kPartDocumentObject:
                    return document.SubType == Inventor.Document.SheetMetalSubType ? new SheetMetalComponentDefinition(e) : new PartComponentDefinition(e);
                default:
                    return new ComponentDefinition(e);
            }
        });

        /// <summary>The document the definition is in (a virtual component's: its assembly).</summary>
        public Document Document => X.AncestorsAndSelf().Last().Annotation<Document>();
        public WorkPlanes WorkPlanes => XmlView.Of(X.Child("WorkPlanes"), e => new WorkPlanes(e));
        public WorkAxes WorkAxes => XmlView.Of(X.Child("WorkAxes"), e => new WorkAxes(e));
        public WorkPoints WorkPoints => XmlView.Of(X.Child("WorkPoints"), e => new WorkPoints(e));
        public UserCoordinateSystems UserCoordinateSystems => XmlView.Of(X.Child("UserCoordinateSystems"), e => new UserCoordinateSystems(e));
        public PlanarSketches Sketches => XmlView.Of(X.Child("Sketches"), e => new PlanarSketches(e));

        public override string ToString() => ((Document)Document).DisplayName;
    }

    public partial class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(XElement x) : base(x) { }

        public PartFeatures Features => XmlView.Of(X.Child("Features"), e => new PartFeatures(e));
    }

    public partial class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal SheetMetalComponentDefinition(XElement x) : base(x) { }
    }

    public partial class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(XElement x) : base(x) { }
    }

    public partial class WeldmentComponentDefinition : AssemblyComponentDefinition
    {
        internal WeldmentComponentDefinition(XElement x) : base(x) { }
    }

    /// <summary>The weld beads of a weldment; the stand-in's weldments have none.</summary>
    public partial class WeldsComponentDefinition : ComponentDefinition
    {
        internal WeldsComponentDefinition(XElement x) : base(x) { }
    }

    public partial class FlatPattern { }

    /// <summary>The node of the model browser that marks the end of the part's features.</summary>
    public partial class EndOfFeatures { }

    public partial class WorkPlanes : ElementList<WorkPlane>
    {
        internal WorkPlanes(XElement parent) : base(parent, "WorkPlane", e => new WorkPlane(e)) { }
    }

    public partial class WorkAxes : ElementList<WorkAxis>
    {
        internal WorkAxes(XElement parent) : base(parent, "WorkAxis", e => new WorkAxis(e)) { }
    }

    public partial class WorkPoints : ElementList<WorkPoint>
    {
        internal WorkPoints(XElement parent) : base(parent, "WorkPoint", e => new WorkPoint(e)) { }
    }

    public partial class UserCoordinateSystems : ElementList<UserCoordinateSystem>
    {
        internal UserCoordinateSystems(XElement parent) : base(parent, "UserCoordinateSystem", e => new UserCoordinateSystem(e)) { }
    }

    /// <summary>Work features are visible unless their element says visible="false"; showing or hiding one changes its document.</summary>
    public partial class WorkPlane
    {
        internal readonly XElement X;
        internal WorkPlane(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public bool Visible { get => X.AttrBool("visible", true); set => X.Change("visible", value); }
        public override string ToString() => Name;
    }

    public partial class WorkAxis
    {
        internal readonly XElement X;
        internal WorkAxis(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public bool Visible { get => X.AttrBool("visible", true); set => X.Change("visible", value); }
        public override string ToString() => Name;
    }

    public partial class WorkPoint
    {
        internal readonly XElement X;
        internal WorkPoint(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public bool Visible { get => X.AttrBool("visible", true); set => X.Change("visible", value); }
        public override string ToString() => Name;
    }

    /// <summary>
    /// A user coordinate system: its own planes, axes and origin are child elements of its
    /// element, named as the host names them, created when first asked for.
    /// </summary>
    public partial class UserCoordinateSystem
    {
        internal readonly XElement X;
        internal UserCoordinateSystem(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public bool Visible { get => X.AttrBool("visible", true); set => X.Change("visible", value); }
        public WorkAxis XAxis => Feature("WorkAxis", "X Axis", e => new WorkAxis(e));
        public WorkAxis YAxis => Feature("WorkAxis", "Y Axis", e => new WorkAxis(e));
        public WorkAxis ZAxis => Feature("WorkAxis", "Z Axis", e => new WorkAxis(e));
        public WorkPlane XYPlane => Feature("WorkPlane", "XY Plane", e => new WorkPlane(e));
        public WorkPlane XZPlane => Feature("WorkPlane", "XZ Plane", e => new WorkPlane(e));
        public WorkPlane YZPlane => Feature("WorkPlane", "YZ Plane", e => new WorkPlane(e));
        public WorkPoint Origin => Feature("WorkPoint", "Center Point", e => new WorkPoint(e));
        public override string ToString() => Name;

        private T Feature<T>(string element, string name, Func<XElement, T> create) where T : class
        {
            var e = X.Elements(element).FirstOrDefault(c => c.Attr("name") == name);
            if (e == null) X.Add(e = new XElement(element, new XAttribute("name", name)));
            return XmlView.Of(e, create);
        }
    }

    public partial class PlanarSketches : ElementList<PlanarSketch>
    {
        internal PlanarSketches(XElement parent) : base(parent, "Sketch", e => new PlanarSketch(e)) { }
    }

    /// <summary>A sketch: Edit makes it the application's edit object, as a double-click does.</summary>
    public partial class PlanarSketch
    {
        internal readonly XElement X;
        internal PlanarSketch(XElement x) { X = x; }

        private Document Owner => X.AncestorsAndSelf().Last().Annotation<Document>();

        public string Name => X.Attr("name");
        public ComponentDefinition Parent => Inventor.ComponentDefinition.Of(Owner);
        public Application Application => Owner.Application;
        public SketchEntities SketchEntities => XmlView.Of(X.Child("SketchEntities"), e => new SketchEntities(e));

        /// <summary>The host shows the sketch environment: the stand-in writes it to stdout.</summary>
        public void Edit()
        {
            if (Application.ActiveEditObject == this) return;
            Application.ActiveEditObject = this;
            HostOutput.Write($"[sketch] edit {Name}");
        }

        public void ExitEdit()
        {
            if (Application.ActiveEditObject != this) return;
            Application.ActiveEditObject = null;
            HostOutput.Write($"[sketch] exit {Name}");
        }

        /// <summary>Projects a model entity: a reference point, line or plane is added to the sketch.</summary>
        public SketchEntity AddByProjectingEntity(object Entity)
        {
            var name = Entity.ToString();
            var type = Entity is WorkPoint ? "SketchPoint" : "SketchLine";
            var entities = SketchEntities;
            return entities.Add(new XElement("SketchEntity", new XAttribute("name", $"{type}{entities.Count + 1}"), new XAttribute("type", type),
                new XAttribute("reference", "true"), new XAttribute("projected", name)));
        }

        public override string ToString() => Name;
    }

    public partial class SketchEntities : ElementList<SketchEntity>
    {
        internal SketchEntities(XElement parent) : base(parent, "SketchEntity", e => new SketchEntity(e)) { }

        internal SketchEntity Add(XElement e) => AddElement(e);
    }

    /// <summary>A sketch entity; reference="true" marks the projected ones.</summary>
    public partial class SketchEntity
    {
        internal readonly XElement X;
        internal SketchEntity(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public bool Reference => X.AttrBool("reference");
        public bool Construction { get => X.AttrBool("construction"); set => X.SetAttr("construction", value); }
        public override string ToString() => Name;
    }

    /// <summary>
    /// The part's features in order; endOfPart is the number of features above the end-of-part
    /// marker (all of them when missing).
    /// </summary>
    public partial class PartFeatures : ElementList<PartFeature>
    {
        internal PartFeatures(XElement parent) : base(parent, "Feature", e => new PartFeature(e)) { }

        internal int EndOfPart => (int)Parent.AttrDouble("endOfPart", Count);
    }

    public partial class PartFeature
    {
        internal readonly XElement X;
        internal PartFeature(XElement x) { X = x; }
        public string Name => X.Attr("name");

        /// <summary>Moves the end-of-part marker just before or just after this feature.</summary>
        public void SetEndOfPart(bool Before)
        {
            X.Parent.SetAttr("endOfPart", X.ElementsBeforeSelf("Feature").Count() + (Before ? 0 : 1));
        }

        public override string ToString() => Name;
    }

    public partial class BrowserPanes : ObjectList<BrowserPane>
    {
        internal BrowserPanes(PartDocument part) { AddItem(new BrowserPane(part, "PmDefault", "Model")); }
    }

    /// <summary>The model pane: its nodes are built from the part's features when read.</summary>
    public partial class BrowserPane
    {
        private readonly PartDocument part;

        internal BrowserPane(PartDocument part, string internalName, string name)
        {
            this.part = part;
            InternalName = internalName;
            Name = name;
        }

        public string InternalName { get; }
        public string Name { get; }

        /// <summary>
        /// The part's node: Origin, the features above the marker, End of Part, the features
        /// below it; a sheet metal part with a flat pattern keeps them under its Folded Model node.
        /// </summary>
        public BrowserNode TopNode
        {
            get
            {
                var definition = part.ComponentDefinition;
                var features = definition.Features;
                var nodes = new List<BrowserNode> { new BrowserNode("Origin", null) };
                nodes.AddRange(features.Take(features.EndOfPart).Select(f => new BrowserNode(f.Name, f)));
                nodes.Add(new BrowserNode("End of Part", new EndOfFeatures()));
                nodes.AddRange(features.Skip(features.EndOfPart).Select(f => new BrowserNode(f.Name, f)));
                if (definition is SheetMetalComponentDefinition sheetMetal && sheetMetal.HasFlatPattern)
                    nodes = new List<BrowserNode> { new BrowserNode("Folded Model", definition, nodes), new BrowserNode("Flat Pattern", new FlatPattern()) };
                return new BrowserNode(part.DisplayName, definition, nodes);
            }
        }
    }

    public partial class BrowserNode
    {
        private readonly List<BrowserNode> children;

        internal BrowserNode(string label, object nativeObject, List<BrowserNode> children = null)
        {
            Label = label;
            NativeObject = nativeObject;
            this.children = children ?? new List<BrowserNode>();
        }

        public string Label { get; }
        public object NativeObject { get; }

        /// <summary>The child nodes as they were when the node was read.</summary>
        public BrowserNodesEnumerator BrowserNodes => new BrowserNodesEnumerator(children);

        public override string ToString() => Label;
    }

    public partial class BrowserNodesEnumerator : ObjectList<BrowserNode>
    {
        internal BrowserNodesEnumerator(IEnumerable<BrowserNode> nodes) { Items.AddRange(nodes); }
    }

    public partial class Application
    {
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }

    public partial class TransactionManager
    {
        /// <summary>Every change to the document's XML until End is one undo step; Abort takes them back.</summary>
        public Transaction StartTransaction(_Document DocumentObject, string DisplayName)
        {
            HostOutput.Write($"[transaction] {DisplayName}: start");
            return new Transaction(((Document)DocumentObject).Xml, DisplayName);
        }
    }

    public partial class Transaction
    {
        private readonly XElement root;
        private readonly Stack<Action> undo = new Stack<Action>();

        internal Transaction(XElement root, string displayName)
        {
            this.root = root;
            DisplayName = displayName;
            root.Changing += Record;
            root.Changed += RecordAdded;
        }

        public string DisplayName { get; set; }

        private void Record(object sender, XObjectChangeEventArgs e)
        {
            switch (sender)
            {
                case XAttribute a when e.ObjectChange == XObjectChange.Value:
                    var value = a.Value;
                    undo.Push(() => a.Value = value);
                    break;
                case XText t when e.ObjectChange == XObjectChange.Value:
                    var text = t.Value;
                    undo.Push(() => t.Value = text);
                    break;
                case XAttribute a when e.ObjectChange == XObjectChange.Remove:
                    var owner = a.Parent;
                    undo.Push(() => owner.Add(a));
                    break;
                case XNode n when e.ObjectChange == XObjectChange.Remove:
                    var parent = n.Parent;
                    var before = n.PreviousNode;
                    undo.Push(() => { if (before != null) before.AddAfterSelf(n); else parent.AddFirst(n); });
                    break;
            }
        }

        private void RecordAdded(object sender, XObjectChangeEventArgs e)
        {
            if (e.ObjectChange != XObjectChange.Add) return;
            if (sender is XAttribute a) undo.Push(a.Remove);
            else if (sender is XNode n) undo.Push(n.Remove);
        }

        private void Stop()
        {
            root.Changing -= Record;
            root.Changed -= RecordAdded;
        }

        public void End()
        {
            Stop();
            HostOutput.Write($"[transaction] {DisplayName}: end");
        }

        public void Abort()
        {
            Stop();
            while (undo.Count > 0) undo.Pop()();
            HostOutput.Write($"[transaction] {DisplayName}: abort");
        }
    }
}

namespace Inventor
{
    public partial class ComponentDefinition
    {
        public Parameters Parameters => XmlView.Of(X.Child("Parameters"), e => new Parameters(e));
    }

    public partial class Document
    {
        /// <summary>Recomputes the model; the stand-in has no geometry to recompute.</summary>
        public void Update() { }
    }

    /// <summary>The parameters of a model; user="true" marks the user parameters.</summary>
    public partial class Parameters : ElementList<Parameter>
    {
        internal Parameters(XElement parent) : base(parent, "Parameter", e => e.AttrBool("user") ? new UserParameter(e) : new Parameter(e)) { }

        public UserParameters UserParameters => new UserParameters(this.OfType<UserParameter>());
    }

    public partial class UserParameters : ObjectList<UserParameter>
    {
        internal UserParameters(IEnumerable<UserParameter> parameters) { Items.AddRange(parameters); }
    }

    /// <summary>A parameter: value in database units (cm, rad); setting it writes the expression in the parameter's units.</summary>
    public partial class Parameter
    {
        private static readonly Dictionary<string, double> Factors = new Dictionary<string, double>
        {
            ["mm"] = 0.1, ["cm"] = 1, ["m"] = 100, ["in"] = 2.54, ["ft"] = 30.48, ["deg"] = Math.PI / 180, ["rad"] = 1, ["ul"] = 1,
        };

        internal readonly XElement X;
        internal Parameter(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public string Units => X.Attr("units", "cm");
        public string Expression => X.Attr("expression");

        public double Value
        {
            get => X.AttrDouble("value");
            set
            {
                X.SetAttr("value", value);
                var shown = value / (Factors.TryGetValue(Units, out var f) ? f : 1);
                X.SetAttr("expression", shown.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture) + " " + Units);
                X.MarkDirty();
            }
        }

        public override string ToString() => Name;
    }

    public partial class UserParameter : Parameter
    {
        internal UserParameter(XElement x) : base(x) { }
    }
}
