// Stand-in for the CAD program's API (namespace Inventor): a property's expression, as the display
// name editor (007) sets it: "=" and text in which each <Name> stands for the value of the property
// of that name in the same property sets. It is not the CAD program; see README, "Stand-ins".
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Inventor
{
    public partial class Property
    {
        private string Evaluate(string expression) =>
            Regex.Replace(expression.Substring(1), "<([^<>]*)>", m =>
                X.Parent?.Parent?.Elements("PropertySet").Elements("Property").FirstOrDefault(p => (string)p.Attribute("name") == m.Groups[1].Value) is XElement e
                    ? XmlView.Of(e, x => new Property(x)).Value?.ToString() ?? ""
                    : "");
    }
}
