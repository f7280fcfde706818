/*
 * Stores configuration sections in one XML file, which is read into memory once at construction.
 * Each configuration maps to a child element of the document root named after its Name, and each
 * setting maps to a child element of that section. Load turns element text back into typed values
 * and copies the file's read-only attribute onto the configuration. Save writes every dictionary
 * entry into the in-memory document and then rewrites the whole file, including the other sections
 * as they stand in memory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Valrizo.EvneRa.MfgCommon.Configuration;

/// <summary>
///     Konfigurationsmanager für XML-Konfigurationsdateien
/// </summary>
public class XmlFileConfiguraionManager : IConfigManager
{
    private readonly string fileName;
    private readonly XmlDocument xmlDocument;
    private readonly XmlNode rootNode;

    public string FileName
    {
        get { return fileName; }
    }
    public XmlFileConfiguraionManager(string configurationFile)
    {
        // The file must already exist; this class never creates it.
        if (!File.Exists(configurationFile))
            throw new FileNotFoundException("File " + configurationFile + " not found");

        fileName = configurationFile;
        xmlDocument = new XmlDocument();
        xmlDocument.Load(configurationFile);
        rootNode = xmlDocument.DocumentElement;
    }
    private bool readOnly = false;
    public void Load(IConfiguration configuration)
    {
        // Name is evaluated as an XPath expression relative to the root. A missing section leaves
        // the configuration's seeded values untouched.
        var cfgNode = rootNode.SelectSingleNode(configuration.Name);
        if (cfgNode == null) return;

        foreach (XmlNode node in cfgNode.ChildNodes)
        {
            // InnerXml is used only when the node has child elements. An empty element therefore
            // yields the empty string.
            var value = RetypeValue(node.SelectSingleNode("*") == null ? node.InnerText : FormatXmlString(node.InnerXml));

            // Keys come from element names, so elements with no matching property still end up in
            // the dictionary.
            if (configuration.ConfigItems.ContainsKey(node.Name))
                configuration.ConfigItems[node.Name] = value;
            else
                configuration.ConfigItems.Add(node.Name, value);
        }

        // Prüfen, ob die KOnfigurationsdatei selbst schreibgeschützt ist:
        var fi = new FileInfo(this.fileName);
        configuration.SetReadOnly(fi.IsReadOnly);
    }

    public void Save(IConfiguration configuration)
    {
        var fi = new FileInfo(this.fileName);
        // A read-only file turns Save into a silent no-op, and nothing signals this to the caller.
        if (fi.IsReadOnly) return;

        var cfgNode = rootNode.SelectSingleNode(configuration.Name);

        // A missing section is created as the new last child of the root.
        if (cfgNode == null) cfgNode = rootNode.AppendChild(xmlDocument.CreateElement(configuration.Name));

        foreach (var setting in configuration.ConfigItems)
        {
            XmlNode settingNode;

            try
            {
                // If the key is not a valid XPath expression, the lookup throws and the catch
                // appends a fresh element instead.
                settingNode = cfgNode.SelectSingleNode(setting.Key);

                if (settingNode == null) settingNode = cfgNode.AppendChild(xmlDocument.CreateElement(setting.Key));
            }
            catch (Exception)
            {
                settingNode = cfgNode.AppendChild(xmlDocument.CreateElement(setting.Key));
            }


            // Text that parses as XML content is written as markup, so it reloads as nested
            // elements that Load indents. Everything else is written as escaped text, and null is
            // written as an empty element.
            if (IsXmlString(setting.Value?.ToString(), out var xml))
                settingNode.InnerXml = xml;
            else
                settingNode.InnerText = setting.Value?.ToString() ?? string.Empty;
        }

        xmlDocument.Save(FileName);
    }

    private object RetypeValue(string value)
    {
        // Checks run in a fixed order and the first match wins. The order is bool, then int and
        // double in the current culture, then both again with culture 1033 (en-US) and any number
        // style, then DateTime. Examples: "true" becomes a bool, "42" becomes the int 42 and never
        // a double, and text that no parser accepts stays a string.
        var culture = CultureInfo.GetCultureInfo(1033);

        if (bool.TryParse(value, out var b)) return b;

        if (int.TryParse(value, out var i)) return i;

        if (double.TryParse(value, out var d)) return d;

        if (int.TryParse(value, NumberStyles.Any, culture, out i)) return i;

        if (double.TryParse(value, NumberStyles.Any, culture, out d)) return d;

        if (DateTime.TryParse(value, out var dt)) return dt;

        if (DateTime.TryParse(value, culture, DateTimeStyles.None, out dt)) return dt;

        return value;
    }

    private static bool IsXmlString(string inputString, out string xmlString)
    {
        xmlString = "";

        if (string.IsNullOrEmpty(inputString)) return false;

        var inpString = inputString.Trim();

        // Only text with neither a leading '<' nor a trailing '>' is rejected here; everything
        // else must still parse.
        if (!inpString.StartsWith("<") && !inpString.EndsWith(">")) return false;
        var xdoc = new XmlDocument();
        try
        {
            // Wrapping the input in a Root element lets several sibling elements or mixed text
            // count as one fragment. InnerXml then returns that fragment re-serialized.
            xdoc.LoadXml("<Root>" + inpString + "</Root>");
            xmlString = xdoc.DocumentElement?.InnerXml;
            return xmlString != null;
        }
        catch
        {
            return false;
        }
    }

    private static string FormatXmlString(string sUnformattedXml)
    {
        if (string.IsNullOrEmpty(sUnformattedXml)) return string.Empty;
        if (string.IsNullOrEmpty(sUnformattedXml.Trim())) return string.Empty;

        try
        {
            var doc = new XmlDocument();
            // LoadXml needs a single root element, so content with several top-level nodes fails
            // here and the catch returns it unchanged.
            doc.LoadXml(sUnformattedXml);
            var sb = new StringBuilder();
            var sw = new StringWriter(sb);
            XmlTextWriter xtw = null;
            try
            {
                xtw = new XmlTextWriter(sw);
                xtw.Formatting = Formatting.Indented;
                doc.WriteTo(xtw);
            }
            finally
            {
                // Closing the writer also closes the StringWriter, but sb stays readable
                // afterwards.
                xtw?.Close();
            }

            return sb.ToString();
        }
        catch
        {
            return sUnformattedXml;
        }


    }
}
