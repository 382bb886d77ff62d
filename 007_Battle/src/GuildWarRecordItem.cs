/*
 * Fills one fight-history row. The message comes from a localized template picked by the record's
 * type and filled with up to four names. The row also gets an alternating background and a
 * relative-age label. The icon is placed after the text once its width is known.
 */
using System.Collections;
using SanGuo.DB;
using UnityEngine;

public class GuildWarRecordItem : MonoBehaviour
{
	public UISprite m_background;

	public UISprite m_war;

	public UILabel m_cotent;

	public UILabel m_time;

	public UISprite m_exploit;

	public void InitItem(int index, bool ispersonal, LeagueFightProxy.FightHistoryInfo data)
	{
		string text = string.Empty;
		GuildBattleChat guildBattleChat = DBStore.instance.getGuildBattleChat(data.byType);
		text = guildBattleChat.Key;
		System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
		foreach (string item in data.strName)
		{
			list.Add(item);
		}
		// Pads to four entries so the format call always has four arguments. Names past the fourth
		// are not shown.
		for (int i = 0; i < 4 - data.strName.Length; i++)
		{
			list.Add(string.Empty);
		}
		m_cotent.text = string.Format(Game.GetLanguageByKey(text), list[0], list[1], list[2], list[3]);
		// Even rows get the stripe sprite; odd rows get none.
		if (index % 2 == 0)
		{
			m_background.spriteName = "SG_UI_BARMY_tiao";
		}
		else
		{
			m_background.spriteName = string.Empty;
		}
		double serverTime = Game.GetTimeManager().serverTime;
		double ageSeconds = serverTime - data.ctime;
		// Comparisons are strict, so exactly 60 s falls to the seconds branch and shows "60".
		// Example: 7200 s gives 2 with the hour label.
		if (ageSeconds / 60.0 > 1.0 && ageSeconds / 60.0 < 60.0)
		{
			m_time.text = string.Format("[b]{0}" + Game.GetLanguageByKey("GuildBattleTitle00045"), (int)ageSeconds / 60);
		}
		else if (ageSeconds / 3600.0 > 1.0 && ageSeconds / 3600.0 < 24.0)
		{
			m_time.text = string.Format("[b]{0}" + Game.GetLanguageByKey("GuildBattleTitle00044"), (int)ageSeconds / 3600);
		}
		else if (ageSeconds / 3600.0 > 24.0)
		{
			m_time.text = string.Format("[b]{0}" + Game.GetLanguageByKey("GuildBattleTitle00043"), (int)ageSeconds / 86400);
		}
		else
		{
			m_time.text = string.Format("[b]{0}" + Game.GetLanguageByKey("GuildBattleTitle00046"), (int)ageSeconds);
		}
		StartCoroutine(showSprite());
	}

	private IEnumerator showSprite()
	{
		// Parks the icon off-screen for one frame so the label's width is read after layout, then
		// places it at -370 plus that width.
		m_exploit.transform.localPosition = new Vector3(30000f, 0f, 0f);
		yield return 1;
		int x = m_cotent.width;
		m_exploit.transform.localPosition = new Vector3((float)(-370 + x), 3f, 0f);
	}
}
