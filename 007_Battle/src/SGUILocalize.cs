/*
 * Localizes a widget from table filename by integer key. A label gets the text with the first
 * "[...]" tag of its current text kept in front, and a sprite gets the text as its sprite name.
 * Start and later OnEnable calls run OnLocalize, which acts only when the language differs from
 * the last one applied. The Refresh overloads apply a new key at once and store it.
 */
using UnityEngine;



/// <summary>
/// Attaching this script to a label will make it pull the text from the Localization class
/// based on the specified key, keeping a leading "[...]" tag of the label's current text
/// as a prefix of the localized text.
/// </summary>

public class SGUILocalize : MonoBehaviour
{
    /// <summary>
    /// Localization key.
    /// </summary>

    public int key;
    public string filename = "UILocal";

    string mLanguage;
    bool mStarted = false;

    /// <summary>
    /// Force-localize the widget.
    /// </summary>

    public void Refresh(int index)
    {
        UIWidget w = GetComponent<UIWidget>();
        UILabel lbl = w as UILabel;

        string val = Game.GetLocalization().GetText(filename, index);

        if (lbl != null)
        {
            // For example, "[b][ff0000]Old" keeps only "[b]" and becomes "[b]" + val. With no "]"
            // after the first "[", the whole text is replaced.
            int startIndex = lbl.text.IndexOf('[');
            int endIndex = lbl.text.IndexOf(']');

            string realName = null;
            if (startIndex > -1 && endIndex > startIndex)
            {
                realName = lbl.text.Substring(startIndex, endIndex - startIndex + 1);
            }

            if (string.IsNullOrEmpty(realName))
            {
                lbl.text = val;
            }
            else
            {
                lbl.text = realName + val;
            }
        }
        // Only labels change here; for a sprite only the stored key changes.
        key = index;
    }

    public void Refresh(string localFileName, int index)
    {
        UIWidget w = GetComponent<UIWidget>();
        UILabel lbl = w as UILabel;

        string val = Game.GetLocalization().GetText(localFileName, index);

        if (lbl != null)
        {
            int startIndex = lbl.text.IndexOf('[');
            int endIndex = lbl.text.IndexOf(']');

            string realName = null;
            if (startIndex > -1 && endIndex > startIndex)
            {
                realName = lbl.text.Substring(startIndex, endIndex - startIndex + 1);
            }

            if (string.IsNullOrEmpty(realName))
            {
                lbl.text = val;
            }
            else
            {
                lbl.text = realName + val;
            }
        }

        // Also switches the table that later OnLocalize calls read from.
        filename = localFileName;
        key = index;
    }

    /// <summary>
    /// Re-applies the localized text when the current language has changed.
    /// </summary>
    void OnLocalize(SGLocalization loc)
    {

        if (loc == null)
        {
            return;
        }
        if (mLanguage != loc.currentLanguage)
        {
            UIWidget w = GetComponent<UIWidget>();
            UILabel lbl = w as UILabel;
            UISprite sp = w as UISprite;

            string val = loc.GetText(filename, key);

            if (lbl != null)
            {
                int startIndex = lbl.text.IndexOf('[');
                int endIndex = lbl.text.IndexOf(']');

                string realName = null;
                if (startIndex > -1 && endIndex > startIndex)
                {
                    realName = lbl.text.Substring(startIndex, endIndex - startIndex + 1);
                }

                if (string.IsNullOrEmpty(realName))
                {
                    lbl.text = val;
                }
                else
                {
                    lbl.text = realName + val;
                }
            }
            else if (sp != null)
            {
                sp.spriteName = val;
                sp.MakePixelPerfect();
            }

            mLanguage = loc.currentLanguage;
        }
    }
    /// <summary>
    /// mStarted stops OnEnable from localizing before Start has run the first pass.
    /// </summary>
    void OnEnable() { if (mStarted) OnLocalize(Game.GetLocalization()); }


    void Start()
    {
        mStarted = true;
        OnLocalize(Game.GetLocalization());
    }
}
