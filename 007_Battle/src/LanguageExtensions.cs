/// <summary>Language look-ups written on the key itself ("Key".GetLanguageByKey()).</summary>
public static class LanguageExtensions
{
    public static string GetLanguageByKey(this string key)
    {
        return Game.GetLanguageByKey(key);
    }

    /// <summary>The text of key with arg put into its {0}.</summary>
    public static string GetLanguageByKey(this string key, object arg)
    {
        return Game.GetLanguageByKeyValue(key, new object[] { arg });
    }
}
