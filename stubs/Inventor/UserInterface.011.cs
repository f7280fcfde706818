// Stand-in for the CAD program's API (namespace Inventor): object collections, split buttons and
// the named values of a NameValueMap, as the publisher module calls them. It is not the CAD
// program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public partial class TransientObjects
    {
        /// <summary>A new collection, holding the items of the given one when there is one.</summary>
        public ObjectCollection CreateObjectCollection(object Collection = null)
        {
            var collection = new ObjectCollection();
            foreach (var item in (Collection as System.Collections.IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>()) collection.Add(item);
            return collection;
        }
    }

    public partial class ObjectCollection : ObjectList<object>
    {
        public void Add(object Object) => Items.Add(Object);

        public void Clear() => Items.Clear();
    }

    public partial class CommandControls
    {
        /// <summary>
        /// A split button over the buttons of the collection; it shows the most recently used one,
        /// at first the first one.
        /// </summary>
        public CommandControl AddSplitButtonMRU(ObjectCollection ButtonDefinitions, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = new CommandControl(this) { ControlDefinition = (ControlDefinition)ButtonDefinitions[1], UseLargeIcon = UseLargeIcon, ShowText = ShowText };
            foreach (ButtonDefinition button in ButtonDefinitions)
                button.OnExecute += context => control.ControlDefinition = button;
            RibbonTabs.Insert(Items, control, Items.FindIndex(c => c.InternalName == TargetControlInternalName), InsertBeforeTargetControl);
            return control;
        }
    }

    public partial class NameValueMap
    {
        /// <summary>The host's indexed property Value[Name]: setting a missing name adds it.</summary>
        public NamedValues Value => new NamedValues(this);

        public class NamedValues
        {
            private readonly NameValueMap map;

            internal NamedValues(NameValueMap map) { this.map = map; }

            [System.Runtime.CompilerServices.IndexerName("At")]
            public object this[string Name]
            {
                get => map.get_Item(Name);
                set => map.set_Item(Name, value);
            }
        }
    }
}
