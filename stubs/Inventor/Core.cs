// Stand-in for the CAD program's API (namespace Inventor): only what the add-ins call, working in
// memory. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum EventTimingEnum { kBefore = 18689, kAfter = 18690, kAbort = 18691 }

    public enum HandlingCodeEnum { kEventNotHandled = 22017, kEventHandled = 22018, kEventCanceled = 22019 }

    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject = 12289, kPartDocumentObject = 12290, kAssemblyDocumentObject = 12291,
        kDrawingDocumentObject = 12292, kPresentationDocumentObject = 12293, kDesignElementDocumentObject = 12294,
        kForeignModelDocumentObject = 12295, kSATFileDocumentObject = 12296, kNoDocument = 12297, kNestingDocument = 12298
    }

    /// <summary>Named values handed to and from events and commands.</summary>
    public partial class NameValueMap : IEnumerable
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public int Count => items.Count;

        public void Add(string name, object value)
        {
            if (items.Any(i => i.Key == name)) throw new ArgumentException($"'{name}' is already in the map.");
            items.Add(new KeyValuePair<string, object>(name, value));
        }

        public void Remove(object index) => items.RemoveAt(IndexOf(index));

        public void Clear() => items.Clear();

        public object get_Item(object index) => items[IndexOf(index)].Value;

        public void set_Item(object index, object value)
        {
            if (index is string name && items.All(i => i.Key != name)) { Add(name, value); return; }
            var i = IndexOf(index);
            items[i] = new KeyValuePair<string, object>(items[i].Key, value);
        }

        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public object this[object index] { get => get_Item(index); set => set_Item(index, value); }

        public string get_Name(int index) => items[index - 1].Key;

        private int IndexOf(object index)
        {
            if (index is string name)
            {
                var i = items.FindIndex(x => x.Key == name);
                if (i < 0) throw new ArgumentException($"'{name}' is not in the map.");
                return i;
            }
            return Convert.ToInt32(index) - 1;
        }

        public IEnumerator GetEnumerator() => items.Select(i => i.Value).GetEnumerator();

        public override string ToString() => string.Join(", ", items.Select(i => $"{i.Key}={i.Value}"));
    }

    /// <summary>
    /// The stand-in's documents are XML trees; its objects are views on their elements, kept on
    /// the element so that the same element always gives the same object.
    /// </summary>
    public static class XmlView
    {
        public static T Of<T>(XElement element, Func<XElement, T> create) where T : class
        {
            if (element == null) return null;
            var view = element.Annotation<T>();
            if (view == null)
            {
                view = create(element);
                element.AddAnnotation(view);
            }
            return view;
        }

        public static string Attr(this XElement element, string name, string defaultValue = null) =>
            (string)element.Attribute(name) ?? defaultValue;

        public static double AttrDouble(this XElement element, string name, double defaultValue = 0) =>
            element.Attribute(name) is XAttribute a ? double.Parse(a.Value, CultureInfo.InvariantCulture) : defaultValue;

        public static bool AttrBool(this XElement element, string name, bool defaultValue = false) =>
            element.Attribute(name) is XAttribute a ? bool.Parse(a.Value) : defaultValue;

        public static void SetAttr(this XElement element, string name, object value) =>
            element.SetAttributeValue(name, value is double d ? d.ToString("R", CultureInfo.InvariantCulture) : value is bool b ? (b ? "true" : "false") : value);

        /// <summary>Marks the document that holds the element as changed, so that it is saved.</summary>
        public static void MarkDirty(this XElement element) => element.AncestorsAndSelf().Last().Annotation<Document>()?.MarkDirty();

        /// <summary>Sets the attribute and marks the document that holds the element as changed.</summary>
        public static void Change(this XElement element, string name, object value)
        {
            element.SetAttr(name, value);
            element.MarkDirty();
        }

        /// <summary>The child element of that name, created when missing.</summary>
        public static XElement Child(this XElement element, string name)
        {
            var child = element.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                element.Add(child);
            }
            return child;
        }
    }

    /// <summary>A one-based list, as the host's collections are.</summary>
    public class ObjectList<T> : IEnumerable<T>
    {
        protected readonly List<T> Items = new List<T>();

        public int Count => Items.Count;

        [System.Runtime.CompilerServices.IndexerName("At")]
        public virtual T this[int index] => Items[index - 1];

        public T Item(int index) => this[index];

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();

        internal void AddItem(T item) => Items.Add(item);

        internal void RemoveItem(T item) => Items.Remove(item);
    }

    /// <summary>A one-based view on the child elements of one name.</summary>
    public class ElementList<T> : IEnumerable<T> where T : class
    {
        protected readonly XElement Parent;
        private readonly string elementName;
        private readonly Func<XElement, T> create;

        public ElementList(XElement parent, string elementName, Func<XElement, T> create)
        {
            Parent = parent;
            this.elementName = elementName;
            this.create = create;
        }

        protected IEnumerable<XElement> Elements => Parent.Elements(elementName);

        protected T View(XElement e) => XmlView.Of(e, create);

        protected T AddElement(XElement e)
        {
            Parent.Add(e);
            return View(e);
        }

        public int Count => Elements.Count();

        [System.Runtime.CompilerServices.IndexerName("At")]
        public T this[int index] => index >= 1 && index <= Count ? View(Elements.ElementAt(index - 1)) : throw new ArgumentException($"No item {index}.");

        public T Item(int index) => this[index];

        public IEnumerator<T> GetEnumerator() => Elements.ToList().Select(View).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Where the host shows text to the user; the host stand-in writes it to stdout.</summary>
    public static class HostOutput
    {
        public static Action<string> Write = Console.WriteLine;
    }
}
