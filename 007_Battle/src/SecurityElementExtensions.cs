using System.Security;

/// <summary>Attribute reads on an XML element in extension form (ClientConfig).</summary>
public static class SecurityElementExtensions
{
    public static T XmlGetValue<T>(this SecurityElement node, string key, T defaultValue)
    {
        return CommonFunc.XmlGetValue<T>(node, key, defaultValue);
    }
}
