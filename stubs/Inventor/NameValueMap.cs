// Stand-in for the CAD program's API (namespace Inventor): the named values of a NameValueMap,
// as the publisher module calls them. It is not the CAD
// program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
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
