using System.Security;
using System.Text;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads an XML document into a SecurityElement tree. Used for the config tables (DB/&lt;Table&gt;)
/// and by the client for its config, server list, version and resource lists.
/// </summary>
public class CXmlRead
{
    /// <summary>
    /// Loads the text asset at path (a Resources path without extension) and parses it.
    /// Returns null when the asset is not there.
    /// </summary>
    public static SecurityElement GetRootElement(string path)
    {
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            return null;
        }
        return GetRootElementFromText(asset.text);
    }

    /// <summary>
    /// Parses XML text; null for empty text. Malformed XML throws, which callers catch.
    /// (SecurityElement.FromString parses nothing on .NET, so the tree is built from System.Xml.)
    /// </summary>
    public static SecurityElement GetRootElementFromText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text.TrimStart('\uFEFF'));
        return ToSecurityElement(doc.DocumentElement);
    }

    private static SecurityElement ToSecurityElement(XmlElement xml)
    {
        SecurityElement se = new SecurityElement(xml.Name);
        foreach (XmlAttribute attr in xml.Attributes)
        {
            // SecurityElement keeps attribute values escaped and unescapes them in Attribute().
            se.AddAttribute(attr.Name, SecurityElement.Escape(attr.Value));
        }
        StringBuilder text = new StringBuilder();
        foreach (XmlNode node in xml.ChildNodes)
        {
            if (node is XmlElement)
            {
                se.AddChild(ToSecurityElement((XmlElement)node));
            }
            else if (node is XmlText || node is XmlCDataSection)
            {
                text.Append(node.Value);
            }
        }
        if (text.Length > 0)
        {
            se.Text = SecurityElement.Escape(text.ToString());
        }
        return se;
    }
}
