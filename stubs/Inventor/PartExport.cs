// Stand-in for the CAD program's API (namespace Inventor): activating a drawing sheet, a part's
// data output and a sheet-metal part's flat pattern, as views on the document XML (README, "Documents"). It is not the CAD program; see
// README, "Stand-ins".
using System.Xml.Linq;

namespace Inventor
{
    public partial class Sheet
    {
        /// <summary>Makes this the drawing's active sheet (active="true").</summary>
        public void Activate()
        {
            foreach (var sheet in Parent.Sheets) sheet.X.SetAttributeValue("active", null);
            X.SetAttr("active", true);
        }
    }

    public partial class PartComponentDefinition
    {
        public DataIO DataIO => new DataIO(this);
    }

    /// <summary>A sheet-metal part's definition: its flat pattern is a &lt;FlatPattern&gt; element.</summary>
    public partial class SheetMetalComponentDefinition
    {
        public bool HasFlatPattern => X.Element("FlatPattern") != null;

        /// <summary>Creates the flat pattern.</summary>
        public void Unfold()
        {
            X.Child("FlatPattern");
            ((Document)Document).Dirty = true;
        }
    }
}
