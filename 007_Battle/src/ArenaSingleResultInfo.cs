/*
 * Fills one row of the arena battle record from the local player's point of view. Init works out
 * which side of the stored result the player was on, then shows the opponent's level, name and
 * icon. handleTimeStamp writes how long ago the fight was and whether its replay button is shown.
 * handleAboutResult chooses the win or lose art and the up/down rank marker. ClickSeeResult passes
 * the stored result back to ArenaRecord, so it depends on Init having run first.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class ArenaSingleResultInfo : MonoBehaviour {

	public UISprite m_resMask;
	public UILabel m_UpDownLabel;
	public UISprite m_UpDownMask;

	public UISprite m_icon;
	public UILabel m_lv;
	public UILabel m_name;
	public UILabel m_timeTip;

	private NGTArenaResult m_arenaResultInfo;
	/// <summary>
	/// Both form fields are assigned in Init and read later by handleAboutResult, so Init must run
	/// before handleAboutResult.
	/// </summary>
	private RoleFormInfo myFormInfo;
	private RoleFormInfo enemyFormInfo;
	private ArenaRecord m_arenaRecord;

	private GameObject m_iconObj;
	private bool selfIsAttacker;
	
	public void Init(NGTArenaResult ari,ArenaRecord am) {
		m_arenaResultInfo = ari;
		m_arenaRecord = am;
		PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		bool result = false;
		// The player counts as the attacker when their user ID matches the attacker's role ID.
		// ari.win is then used as is; otherwise it is negated, so result always means the local
		// player won.
		if(playerProxy.playerBaseInfo.userID == ari.attacker.showInfo.roleId) {
			myFormInfo = ari.attacker;
			enemyFormInfo = ari.defender;
			result = ari.win;
			selfIsAttacker = true;
		} else {
			enemyFormInfo = ari.attacker;
			myFormInfo = ari.defender;
			result = !ari.win;
			selfIsAttacker = false;
		}
		m_lv.text = string.Format("[b]Lv.{0}", enemyFormInfo.showInfo.level);
		m_name.text = string.Format("[b]{0}", enemyFormInfo.showInfo.roleName);

		bool isHave = false;
		GameObject npcVIPicon = null;
		
		// Same reuse pattern as the rank rows: an existing BtnIcon child is handed back to
		// GetIconByKey, and the result is renamed BtnIcon so a later Init finds it again.
		Transform T = m_icon.transform;
		for(int i = 0; i < T.childCount ; i++){
			GameObject c = T.GetChild(i).gameObject;
			if(c.name == "BtnIcon") {
				npcVIPicon = Game.GetResourceManager().GetIconByKey(c, (int)enemyFormInfo.showInfo.avatarId, IconType.HeroIcon, 10, IconSize.Thick);
				isHave  = true;
			}
		}
		
		if(!isHave) {
			npcVIPicon = Game.GetResourceManager().GetIconByKey(npcVIPicon, (int)enemyFormInfo.showInfo.avatarId, IconType.HeroIcon, 10, IconSize.Thick);	
		}
		
		npcVIPicon.transform.parent = m_icon.transform;
		npcVIPicon.transform.localPosition = Vector3.zero;
		npcVIPicon.transform.localScale = Vector3.one;
		npcVIPicon.name = "BtnIcon";
		m_iconObj = npcVIPicon;

		if (m_iconObj != null) {
			m_icon.enabled = false;
			BoxCollider bc = m_iconObj.GetComponent<BoxCollider>();
			if (bc != null) {
				bc.enabled = false;
			}
			m_iconObj.GetComponent<UIIconManager>().SetPlayerIcon((int)enemyFormInfo.showInfo.avatarId, enemyFormInfo.showInfo.campTitle);
			Transform t = m_iconObj.transform;
			t.parent = m_icon.gameObject.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one * 0.7f;
		}
		
		//比较时间处理
		handleTimeStamp(ari.timeStamp);

		handleAboutResult(result);
	}

	private void handleTimeStamp(ulong timeStamp){
		// Seconds since the fight. The subtraction is done as ulong and then cast to long, so in
		// the default unchecked context a timestamp ahead of server time comes out negative and
		// falls through to the last text branch.
		long lastTimeSeconds = (long)((ulong)Game.GetTimeManager().serverTime - timeStamp);
		
		string tipStr = string.Empty;

		GameObject m_seeRecord = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject,"SeeRecord").gameObject;


		// The replay entry is hidden once the fight is older than the limit read from arena base
		// entry 16, parsed as an int. An age equal to the limit still shows it.
		if(lastTimeSeconds > int.Parse(DBStore.instance.getArenaBase(16).Value))
		{
			m_seeRecord.gameObject.SetActive(false);
		}
		else
		{
			m_seeRecord.gameObject.SetActive(true);
		}
		
		// Only the largest unit that is strictly exceeded is shown, in whole units by integer
		// division; e.g. an age of 2.5 days worth of seconds shows 2 plus the day word, while
		// exactly one day falls to the hour branch.
		if(lastTimeSeconds > TimeRange.ONE_DAY_SECONDS) {
			tipStr = string.Format("{0}{1}", (lastTimeSeconds / TimeRange.ONE_DAY_SECONDS), Game.GetLanguageByKey("Arena00000028"));
		}else if(lastTimeSeconds > TimeRange.ONE_HOURSE_SECONDS) {
			tipStr = string.Format("{0}{1}", (lastTimeSeconds / TimeRange.ONE_HOURSE_SECONDS), Game.GetLanguageByKey("Arena00000027"));
		} else if(lastTimeSeconds > TimeRange.ONE_MINUTE_SECONDS) {
			tipStr = string.Format("{0}{1}", (lastTimeSeconds / TimeRange.ONE_MINUTE_SECONDS), Game.GetLanguageByKey("Arena00000026"));
		} else {
			tipStr = string.Format("{0}", Game.GetLanguageByKey("Arena00000036"));
		}
		m_timeTip.text = string.Format("[b]{0}", tipStr);
	}

	private void handleAboutResult(bool result) {
		// Absolute gap between the two players' zone ranks, shown as the marker number in the
		// same-zone cases below.
		int rankInterval = Mathf.Abs((int)(myFormInfo.showInfo.arenaZoneRank - enemyFormInfo.showInfo.arenaZoneRank));
		//比较区域
		if(result){
			if(myFormInfo.showInfo.arenaZoneId < enemyFormInfo.showInfo.arenaZoneId) {
				m_UpDownMask.gameObject.SetActive(true);
				m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);
				m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";
				m_UpDownLabel.text = Game.GetLanguageByKey("Arena00000041");
			} else if(myFormInfo.showInfo.arenaZoneId > enemyFormInfo.showInfo.arenaZoneId) {
				m_UpDownMask.gameObject.SetActive(false);
				m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
			} else if(myFormInfo.showInfo.arenaZoneRank < enemyFormInfo.showInfo.arenaZoneRank) {
				m_UpDownMask.gameObject.SetActive(false);
				m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
			} else {
				m_UpDownMask.gameObject.SetActive(true);
				m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);
				m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";
				m_UpDownLabel.text = string.Format("[b]{0}", Mathf.Abs(rankInterval));	
			}
		} else {
			// Inside this branch result is false, so each ternary picks red and the Down sprite. A
			// lost attack never shows a marker. A lost defence against a lower zone id shows
			// Arena00000042, and within the same zone shows the gap only when the player's rank
			// value is below the enemy's.
			if(selfIsAttacker) {
				m_UpDownMask.gameObject.SetActive(false);
				m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
			} else if(myFormInfo.showInfo.arenaZoneId < enemyFormInfo.showInfo.arenaZoneId) {
				m_UpDownMask.gameObject.SetActive(false);
				m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
			} else if(myFormInfo.showInfo.arenaZoneId > enemyFormInfo.showInfo.arenaZoneId) {
				m_UpDownMask.gameObject.SetActive(true);
				m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);
				m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";
				m_UpDownLabel.text = Game.GetLanguageByKey("Arena00000042");
			} else if(myFormInfo.showInfo.arenaZoneRank < enemyFormInfo.showInfo.arenaZoneRank) {
				m_UpDownMask.gameObject.SetActive(true);
				m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);
				m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";
				m_UpDownLabel.text = string.Format("[b]{0}", Mathf.Abs(rankInterval));
			} else {
				m_UpDownMask.gameObject.SetActive(false);
				m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
			}
		}
	
		//更换差异显示
		m_resMask.spriteName = result ? "SG_UI_BPVP_Win" : "SG_UI_BPVP_Lose";
		// The row's own UISprite background is swapped as well as the result badge, so a lost
		// fight changes the whole row's look.
		this.gameObject.GetComponent<UISprite>().spriteName = result ? "SG_UI_BARMY_bar" :  "SG_UI_BPVP_LoseBK";//这里找到对应的图片替换
	}
	
	/// <summary>
	/// Sends the result captured in Init to ArenaRecord, which takes over the replay request.
	/// </summary>
	public void ClickSeeResult(){
		Game.GetAudioManager().PlayUIAudio(1001);
		m_arenaRecord.SeeResult(m_arenaResultInfo);
	}
	
}
