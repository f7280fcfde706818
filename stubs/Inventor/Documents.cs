// Stand-in for the CAD program's API (namespace Inventor): documents as plain XML files (README,
// "Documents"), their property sets and events. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    /// <summary>
    /// Imitates the CAD program's document collection, documents, document events and property
    /// sets, keeping each document as an XML root element that Save writes back to its file.
    /// Documents.Open and Add build a typed Document through Create and Init and keep it in the
    /// one-based list, while Show and Closed keep the application's active document up to date.
    /// SaveTo fires the before-save events, writes the XML, then fires the after-save events. Each
    /// property keeps its value as element text, typed by a type attribute.
    /// </summary>
    public delegate void DocumentEventsSink_OnSaveEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void DocumentEventsSink_OnCloseEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void DocumentEventsSink_OnActivateEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void DocumentEventsSink_OnDeactivateEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void DocumentEventsSink_OnChangeEventHandler(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public partial class Documents : ObjectList<Document>
    {
        private readonly Application application;

        internal Documents(Application application) { this.application = application; }

        /// <summary>Document kinds by the root element's type attribute.</summary>
        internal static readonly Dictionary<string, DocumentTypeEnum> Types = new Dictionary<string, DocumentTypeEnum>
        {
            ["Part"] = DocumentTypeEnum.kPartDocumentObject,
            ["Assembly"] = DocumentTypeEnum.kAssemblyDocumentObject,
            ["Drawing"] = DocumentTypeEnum.kDrawingDocumentObject,
            ["Presentation"] = DocumentTypeEnum.kPresentationDocumentObject,
        };

        public Document get_ItemByName(string FullDocumentName) =>
            Items.FirstOrDefault(d => SamePath(d.FullFileName, FullDocumentName)) ?? throw new ArgumentException($"'{FullDocumentName}' is not open.");

        public Document ItemByName(string FullDocumentName) => get_ItemByName(FullDocumentName);

        public IEnumerable<Document> VisibleDocuments => Items.Where(d => d.Visible).ToList();

        /// <summary>Opens the XML file, or returns it when it is open already; a visible open activates it.</summary>
        public Document Open(string FullDocumentName, bool OpenVisible = true)
        {
            var path = System.IO.Path.GetFullPath(FullDocumentName.Replace('\\', '/'));
            var open = Items.FirstOrDefault(d => SamePath(d.FullFileName, path));
            if (open != null)
            {
                if (OpenVisible) Show(open);
                return open;
            }
            if (!System.IO.File.Exists(path)) throw new FileNotFoundException($"'{FullDocumentName}' not found.", path);
            application.ApplicationEvents.FireOpen(null, path, EventTimingEnum.kBefore);
            var document = Create(XDocument.Load(path).Root, path);
            document.ReadOnly = new FileInfo(path).IsReadOnly;
            document.Dirty = false;
            Items.Add(document);
            if (OpenVisible) Show(document);
            application.ApplicationEvents.FireOpen(document, path, EventTimingEnum.kAfter);
            return document;
        }

        /// <summary>A new, unsaved document of that kind; a template file, when given, is its start.</summary>
        public Document Add(DocumentTypeEnum DocumentType, string TemplateFileName = "", bool CreateVisible = true)
        {
            var root = !string.IsNullOrEmpty(TemplateFileName) && System.IO.File.Exists(TemplateFileName)
                ? XDocument.Load(TemplateFileName).Root
                : new XElement("Document", new XAttribute("type", Types.First(t => t.Value == DocumentType).Key));
            var document = Create(root, "");
            document.Dirty = true;
            Items.Add(document);
            application.ApplicationEvents.FireNew(document, EventTimingEnum.kBefore);
            if (CreateVisible) Show(document);
            application.ApplicationEvents.FireNew(document, EventTimingEnum.kAfter);
            return document;
        }

        /// <summary>
        /// UnreferencedOnly is ignored in this stub: every open document is closed, whereas in
        /// Inventor true closes only the documents that nothing refers to.
        /// </summary>
        public void CloseAll(bool UnreferencedOnly = false)
        {
            foreach (var document in Items.ToList()) document.Close(true);
        }

        internal void Show(Document document)
        {
            if (application.ActiveDocument == document && document.Visible) return;
            document.Visible = true;
            var previous = application.ActiveDocument;
            previous?.DocumentEvents.FireDeactivate(EventTimingEnum.kBefore);
            previous?.DocumentEvents.FireDeactivate(EventTimingEnum.kAfter);
            application.ApplicationEvents.FireActivate(document, EventTimingEnum.kBefore);
            application.ActiveDocument = document;
            application.ActiveEditObject = null;
            application.ApplicationEvents.FireActivate(document, EventTimingEnum.kAfter);
        }

        internal void Closed(Document document)
        {
            Items.Remove(document);
            if (application.ActiveDocument == document)
            {
                application.ActiveDocument = Items.LastOrDefault(d => d.Visible);
                application.ActiveEditObject = null;
            }
        }

        private Document Create(XElement root, string path)
        {
            var type = Types.TryGetValue(root.Attr("type", ""), out var t) ? t : throw new InvalidDataException($"Unknown document type '{root.Attr("type")}'.");
            Document document;
            switch (type)
            {
                case DocumentTypeEnum.kPartDocumentObject: document = new PartDocument(); break;
                case DocumentTypeEnum.kAssemblyDocumentObject: document = new AssemblyDocument(); break;
                case DocumentTypeEnum.kDrawingDocumentObject: document = new DrawingDocument(); break;
                default: document = new PresentationDocument(); break;
            }
            document.Init(application, root, path);
            return document;
        }

        internal static bool SamePath(string a, string b) =>
            !string.IsNullOrEmpty(a) && !string.IsNullOrEmpty(b) &&
            string.Equals(System.IO.Path.GetFullPath(a.Replace('\\', '/')), System.IO.Path.GetFullPath(b.Replace('\\', '/')), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>What every document has, as the host's events hand it over.</summary>
    public partial interface _Document
    {
        string FullFileName { get; }
        string FullDocumentName { get; }
        string DisplayName { get; set; }
        DocumentTypeEnum DocumentType { get; }
        PropertySets PropertySets { get; }
    }

    /// <summary>A document: a view on its XML root element, written back to its file by Save.</summary>
    public partial class Document : _Document
    {
        public const string PartSubType = "{4D29B490-49B2-11D0-93C3-7E0706000000}";
        public const string SheetMetalSubType = "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}";
        public const string AssemblySubType = "{E60F81E1-49B3-11D0-93C3-7E0706000000}";
        public const string WeldmentSubType = "{28EC8354-9024-440F-A8A2-0E0E55D635B0}";
        public const string DrawingSubType = "{BBF9FDF1-52DC-11D0-8C04-0800090BE8EC}";
        public const string PresentationSubType = "{76283A80-50DD-11D3-A7E3-00C04F79D7BC}";

        public XElement Xml { get; private set; }
        public Application Parent { get; private set; }
        public Application Application => Parent;

        internal void Init(Application application, XElement root, string path)
        {
            Parent = application;
            Xml = root;
            FullFileName = path;
            root.AddAnnotation(this);
            PropertySets.EnsureStandard(this);
        }

        public string FullFileName { get; private set; }
        public string FullDocumentName => FullFileName;
        public virtual DocumentTypeEnum DocumentType => DocumentTypeEnum.kUnknownDocumentObject;

        public string SubType
        {
            get => Xml.Attr("subType", DefaultSubType);
            set => Xml.SetAttr("subType", value);
        }

        protected virtual string DefaultSubType => "";

        public string DisplayName
        {
            get => Xml.Attr("displayName") ?? (string.IsNullOrEmpty(FullFileName) ? Xml.Attr("type") + "1" : System.IO.Path.GetFileName(FullFileName));
            set { Xml.SetAttr("displayName", value); Dirty = true; }
        }

        /// <summary>Setting it off drops the given name, so the host's own name shows again.</summary>
        public bool DisplayNameOverridden
        {
            get => Xml.Attribute("displayName") != null;
            set { if (!value) { Xml.SetAttributeValue("displayName", null); Dirty = true; } }
        }

        public bool Dirty { get; set; }
        public bool ReadOnly { get; internal set; }
        public bool Visible { get; internal set; }
        public bool IsModifiable => !ReadOnly;
        public bool Open => Parent.Documents.Contains(this);
        public PropertySets PropertySets => XmlView.Of(Xml.Child("PropertySets"), e => new PropertySets(e));
        public DocumentEvents DocumentEvents { get; } = new DocumentEvents();

        public void Activate() => Parent.Documents.Show(this);

        /// <summary>
        /// Saves to the file, firing the save events before and after; a canceled before-save writes
        /// nothing. As in the host, the dependents changed meanwhile are saved with it.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FullFileName)) throw new InvalidOperationException("The document was never saved: use SaveAs.");
            if (!SaveTo(FullFileName)) return;
            foreach (var dependent in AllReferencedDocuments.Concat(OpenFileReferences()).Distinct().Where(d => d.Dirty && !d.ReadOnly && !string.IsNullOrEmpty(d.FullFileName)).ToList()) dependent.SaveTo(dependent.FullFileName);
        }

        /// <summary>
        /// Both arguments are ignored in this stub and changed dependents are always saved along
        /// with the document, whereas in Inventor SaveDependents false saves the document alone.
        /// </summary>
        public void Save2(bool SaveDependents = true, object DocumentsToSave = null) => Save();

        public void SaveAs(string FileName, bool SaveCopyAs)
        {
            var path = System.IO.Path.GetFullPath(FileName.Replace('\\', '/'));
            if (SaveCopyAs)
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                new XDocument(new XElement(Xml)).Save(path);
                return;
            }
            SaveTo(path);
        }

        private bool SaveTo(string path)
        {
            var context = new NameValueMap();
            context.Add("SaveCopyAs", false);
            if (!Parent.ApplicationEvents.FireSave(this, EventTimingEnum.kBefore, context) || !DocumentEvents.FireSave(EventTimingEnum.kBefore, context))
            {
                HostOutput.Write($"[save] canceled: {DisplayName}");
                return false;
            }
            if (ReadOnly) throw new UnauthorizedAccessException($"'{path}' is read-only.");
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            new XDocument(Xml).Save(path);
            FullFileName = path;
            Dirty = false;
            HostOutput.Write($"[save] {path}");
            Parent.ApplicationEvents.FireSave(this, EventTimingEnum.kAfter, context);
            DocumentEvents.FireSave(EventTimingEnum.kAfter, context);
            return true;
        }

        /// <summary>
        /// SkipSave is ignored in this stub: the document leaves the list unsaved either way,
        /// whereas in Inventor false lets the close save its changes.
        /// </summary>
        public void Close(bool SkipSave = false)
        {
            if (!Parent.ApplicationEvents.FireClose(this, EventTimingEnum.kBefore)) return;
            DocumentEvents.FireClose(EventTimingEnum.kBefore);
            Parent.Documents.Closed(this);
            Parent.ApplicationEvents.FireClose(this, EventTimingEnum.kAfter);
            DocumentEvents.FireClose(EventTimingEnum.kAfter);
        }

        /// <summary>The documents this one refers to, opened in the background.</summary>
        public virtual IEnumerable<Document> ReferencedDocumentList => Enumerable.Empty<Document>();

        public DocumentsEnumerator ReferencedDocuments => new DocumentsEnumerator(ReferencedDocumentList);

        public DocumentsEnumerator AllReferencedDocuments
        {
            get
            {
                var all = new List<Document>();
                void Walk(Document d)
                {
                    foreach (var r in d.ReferencedDocumentList)
                        if (!all.Contains(r)) { all.Add(r); Walk(r); }
                }
                Walk(this);
                return new DocumentsEnumerator(all);
            }
        }

        /// <summary>A file named relative to this document's folder, opened in the background.</summary>
        internal Document OpenReferenced(string file)
        {
            var folder = string.IsNullOrEmpty(FullFileName) ? Directory.GetCurrentDirectory() : System.IO.Path.GetDirectoryName(FullFileName);
            return Parent.Documents.Open(System.IO.Path.Combine(folder, file.Replace('\\', '/')), false);
        }

        public override string ToString() => DisplayName;
    }

    public partial class DocumentsEnumerator : ObjectList<Document>
    {
        public DocumentsEnumerator(IEnumerable<Document> documents) { Items.AddRange(documents); }
    }

    public partial class PartDocument : Document
    {
        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kPartDocumentObject;
        protected override string DefaultSubType => PartSubType;
    }

    public partial class AssemblyDocument : Document
    {
        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kAssemblyDocumentObject;
        protected override string DefaultSubType => AssemblySubType;
    }

    public partial class DrawingDocument : Document
    {
        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kDrawingDocumentObject;
        protected override string DefaultSubType => DrawingSubType;
    }

    public partial class PresentationDocument : Document
    {
        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kPresentationDocumentObject;
        protected override string DefaultSubType => PresentationSubType;
    }

    public partial class DocumentEvents
    {
        public event DocumentEventsSink_OnSaveEventHandler OnSave;
        public event DocumentEventsSink_OnCloseEventHandler OnClose;
        public event DocumentEventsSink_OnActivateEventHandler OnActivate;
        public event DocumentEventsSink_OnDeactivateEventHandler OnDeactivate;
        public event DocumentEventsSink_OnChangeEventHandler OnChange;

        internal bool FireSave(EventTimingEnum timing, NameValueMap context)
        {
            var canceled = false;
            foreach (DocumentEventsSink_OnSaveEventHandler handler in OnSave?.GetInvocationList() ?? new Delegate[0])
            {
                handler(timing, context, out var code);
                canceled |= code == HandlingCodeEnum.kEventCanceled;
            }
            return !canceled;
        }

        internal void FireClose(EventTimingEnum timing) => OnClose?.Invoke(timing, new NameValueMap(), out _);

        public void FireDeactivate(EventTimingEnum timing) => OnDeactivate?.Invoke(timing, new NameValueMap(), out _);

        public void FireActivate(EventTimingEnum timing) => OnActivate?.Invoke(timing, new NameValueMap(), out _);
    }

    /// <summary>
    /// The four standard sets always exist, as in the host; each set is a &lt;PropertySet&gt;
    /// element whose &lt;Property&gt; children hold the values.
    /// </summary>
    public partial class PropertySets : ElementList<PropertySet>
    {
        internal static readonly string[][] Standard =
        {
            new[] { "Inventor Summary Information", "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}", "Summary Information", "Title:2", "Subject:3", "Author:4", "Keywords:5", "Comments:6", "Last Saved By:8", "Revision Number:9" },
            new[] { "Inventor Document Summary Information", "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}", "Document Summary Information", "Category:2", "Manager:14", "Company:15" },
            new[] { "Design Tracking Properties", "{32853F0F-3444-11D1-9E93-0060B03C1CA6}", "Project Information", "Creation Time:4", "Part Number:5", "Project:7", "Cost Center:9", "Checked By:10", "Date Checked:11", "Engr Approved By:12", "Engr Date Approved:13", "Description:29", "Designer:41", "Engineer:42", "Stock Number:55", "Vendor:30", "Material:20", "Mass:39", "Volume:40", "Surface Area:43" },
            new[] { "Inventor User Defined Properties", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", "User Defined Properties" },
        };

        internal PropertySets(XElement parent) : base(parent, "PropertySet", e => new PropertySet(e)) { }

        internal static void EnsureStandard(Document document)
        {
            var sets = document.PropertySets;
            foreach (var s in Standard)
            {
                var set = sets.FirstOrDefault(p => p.InternalName == s[1] || p.Name == s[0]) ?? sets.Add(s[0], s[1]);
                set.X.SetAttr("name", s[0]);
                set.X.SetAttr("id", s[1]);
                set.X.SetAttr("displayName", s[2]);
                foreach (var p in s.Skip(3).Select(p => p.Split(':')))
                    if (set.Find(p[0]) == null) set.Add("", p[0], int.Parse(p[1]));
            }
        }

        /// <summary>By name or internal name (GUID); a missing one throws, as in the host.</summary>
        [System.Runtime.CompilerServices.IndexerName("At")]
        public PropertySet this[string nameOrInternalName] => this.FirstOrDefault(p => p.Name == nameOrInternalName || string.Equals(p.InternalName, nameOrInternalName, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException($"No property set '{nameOrInternalName}'.");

        public PropertySet get_Item(object index) => index is string s ? this[s] : this[Convert.ToInt32(index)];

        public bool PropertySetExists(string Name, out PropertySet PropertySet)
        {
            PropertySet = this.FirstOrDefault(p => p.Name == Name || p.InternalName == Name);
            return PropertySet != null;
        }

        public PropertySet Add(string Name, string InternalName = null) =>
            AddElement(new XElement("PropertySet", new XAttribute("name", Name), new XAttribute("id", InternalName ?? Guid.NewGuid().ToString("B").ToUpperInvariant())));
    }

    public partial class PropertySet : ElementList<Property>
    {
        internal XElement X => Parent;

        internal PropertySet(XElement e) : base(e, "Property", x => new Property(x)) { }

        public string Name => X.Attr("name");
        public string InternalName => X.Attr("id");
        public string DisplayName => X.Attr("displayName") ?? Name;

        internal Property Find(string name) => this.FirstOrDefault(p => p.Name == name);

        /// <summary>By name; a missing one throws, as in the host.</summary>
        [System.Runtime.CompilerServices.IndexerName("At")]
        public Property this[string name] => Find(name) ?? throw new ArgumentException($"No property '{name}' in '{Name}'.");

        public Property get_Item(object index) => index is string s ? this[s] : this[Convert.ToInt32(index)];

        public Property get_ItemByPropId(int PropId) => this.FirstOrDefault(p => p.PropId == PropId) ?? throw new ArgumentException($"No property {PropId} in '{Name}'.");

        public Property ItemByPropId(int PropId) => get_ItemByPropId(PropId);

        public Property Add(object PropValue, string Name = null, object PropId = null)
        {
            if (Name != null && Find(Name) != null) throw new ArgumentException($"Property '{Name}' exists in '{this.Name}'.");
            var id = PropId != null ? Convert.ToInt32(PropId) : this.Select(p => p.PropId).DefaultIfEmpty(1).Max() + 1;
            var property = AddElement(new XElement("Property", new XAttribute("name", Name ?? $"Property{id}"), new XAttribute("id", id)));
            property.Value = PropValue;
            return property;
        }
    }

    /// <summary>A property: its value is the element's text, typed by its type attribute.</summary>
    public partial class Property
    {
        internal readonly XElement X;

        internal Property(XElement e) { X = e; }

        public string Name => X.Attr("name");
        public string DisplayName => X.Attr("displayName") ?? Name;
        public int PropId => int.Parse(X.Attr("id", "0"), CultureInfo.InvariantCulture);
        public PropertySet Parent => X.Parent.Annotation<PropertySet>();

        public object Value
        {
            get
            {
                if (X.Attribute("expression") != null) return Evaluate(X.Attr("expression"));
                var text = X.Value;
                switch (X.Attr("type", "string"))
                {
                    case "double": return double.Parse(text, CultureInfo.InvariantCulture);
                    case "int": return int.Parse(text, CultureInfo.InvariantCulture);
                    case "bool": return bool.Parse(text);
                    case "date": return DateTime.Parse(text, CultureInfo.InvariantCulture);
                    default: return text;
                }
            }
            set
            {
                X.SetAttributeValue("expression", null);
                switch (value)
                {
                    case double d: X.SetAttr("type", "double"); X.Value = d.ToString("R", CultureInfo.InvariantCulture); break;
                    case float f: X.SetAttr("type", "double"); X.Value = ((double)f).ToString("R", CultureInfo.InvariantCulture); break;
                    case decimal m: X.SetAttr("type", "double"); X.Value = ((double)m).ToString("R", CultureInfo.InvariantCulture); break;
                    case int i: X.SetAttr("type", "int"); X.Value = i.ToString(CultureInfo.InvariantCulture); break;
                    case bool b: X.SetAttr("type", "bool"); X.Value = b ? "true" : "false"; break;
                    case DateTime t: X.SetAttr("type", "date"); X.Value = t.ToString("s", CultureInfo.InvariantCulture); break;
                    default: X.SetAttributeValue("type", null); X.Value = value?.ToString() ?? ""; break;
                }
                X.MarkDirty();
            }
        }

        /// <summary>A text starting with "=" is kept as the expression (README, "Documents"); any other text is the value.</summary>
        public string Expression
        {
            get => X.Attr("expression") ?? Value?.ToString();
            set
            {
                if (value == null || !value.StartsWith("=")) { Value = value; return; }
                Value = "";
                X.SetAttr("expression", value);
            }
        }

        /// <summary>
        /// This stub removes any property, including those of the standard sets, whereas Inventor
        /// deletes only properties of the user defined set.
        /// </summary>
        public void Delete() => X.Remove();
    }

    public partial class Document
    {
        internal void MarkDirty() => Dirty = true;
    }
}
