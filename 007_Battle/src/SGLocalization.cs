using SanGuo.DB;

/// <summary>
/// Text lookup for SGUILocalize widgets: entry index of a UI text table, read from the language
/// table under the key table name + index. currentLanguage is the language the DB store uses now,
/// so widgets re-apply their text after a language switch.
/// </summary>
public class SGLocalization
{
    public string currentLanguage
    {
        get
        {
            if (DBStore.instance == null)
                return string.Empty;
            return DBStore.instance.GetCurLanguage().ToString();
        }
    }

    /// <summary>The text of entry index in table fileName; the key itself when there is none.</summary>
    public string GetText(string fileName, int index)
    {
        return Game.GetLanguageByKey(fileName + index);
    }
}
