/*
 * Fills a rules-and-rewards window for several game modes. Each public Show method writes
 * localized rule lines into m_rulelabel and a title into m_title, then moves the reward area below
 * the text. ShowInstruction, ShowArena, ShowSnowMan, ShowGuildWar and ShowGuildPVE also start a
 * coroutine. Each coroutine reads reward tables from DBStore and rebuilds the grid: it turns table
 * rows into rank and reward lines, detaches and destroys the old rows, waits a frame, then clones
 * the m_selfItemTran template once per line, one line per frame. Consecutive ranks with the same
 * reward are collapsed into ranges. Most coroutines do this by comparing each rank with the next
 * one; guild battle uses the mergeList helpers, which keep the last rank of each run of equal
 * rates.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;

public class CampInstructionWndComp : MonoBehaviour 
{
	public GameObject m_close;
	public UILabel	m_title;
	public UILabel	m_rulelabel;
	/// <summary>
	/// Container for the fixed camp reward slots. Only ShowInstruction activates it. HandelPos
	/// moves it relative to wherever it currently sits, not to a stored origin.
	/// </summary>
	public Transform m_campTran;
	/// <summary>
	/// Row template: every grid row is cloned from this object, and its local position is the
	/// anchor the grid's position is computed from.
	/// </summary>
	public Transform m_selfItemTran;
	/// <summary>
	/// Fixed camp slots indexed by rank minus one in HandleData, so rank 1 fills element 0. The
	/// list needs at least as many entries as the highest camp rank in the table, or the index
	/// throws.
	/// </summary>
	public List<GameObject> m_campitem;
	public UIGrid  m_grid;
	/// <summary>
	/// Role rewards whose RewardID matches the current camp code. HandleData clears it before
	/// refilling, so rows from an earlier call do not carry over.
	/// </summary>
	private List<CampRoleReward> camproleRList = new List<CampRoleReward>();

	public void ShowInstruction( CampSys campsys )
	{
		m_campTran.gameObject.SetActive(true);
		switch ( campsys ) 
		{
			case CampSys.CampMine:
				m_rulelabel.text = Game.GetLanguageByKey("CampMineRule0002")+"\n"+Game.GetLanguageByKey("CampMineRule0003")
										+"\n"+Game.GetLanguageByKey("CampMineRule0004")+"\n"+Game.GetLanguageByKey("CampMineRule0005")
										+"\n"+Game.GetLanguageByKey("CampMineRule0006");
				m_title.text = Game.GetLanguageByKey("CampMineRule0001");
			break;
			case CampSys.CampGrain:
				m_rulelabel.text = Game.GetLanguageByKey("CampGrainRule0001");
				m_title.text = Game.GetLanguageByKey("CampGrainUI00000045");
			break;
			case CampSys.CampBattle:
				m_title.text = Game.GetLanguageByKey("CampBattleRule0001");
				// The string array binds as the params argument of string.Format. Index 0, a
				// newline, is reused as {0} between the eight rule lines at indices 1 to 8.
				m_rulelabel.text = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}",new string[]{"\n",
															Game.GetLanguageByKey("CampBattleRule0002"),  Game.GetLanguageByKey("CampBattleRule0003"),
								    									   Game.GetLanguageByKey("CampBattleRule0004"),  Game.GetLanguageByKey("CampBattleRule0005"),
								    									   Game.GetLanguageByKey("CampBattleRule0006"),  Game.GetLanguageByKey("CampBattleRule0007"),
								    									   Game.GetLanguageByKey("CampBattleRule0008"),  Game.GetLanguageByKey("CampBattleRule0009"),
								    									 });
			break;
			default:
			break;
		}

		// These offsets are subtracted from the label height in HandelPos. Camp battle also hides
		// the Camp object under the scroll view.
		if(campsys!=CampSys.CampBattle)
		{
			HandelPos(37);
		}
		else
		{
			HandelPos(220);
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"ScrollView/Camp").gameObject.SetActive(false);
		}
	
		// The enum is passed as its integer value, which HandleData compares against RewardID in
		// both camp reward tables.
		StartCoroutine( HandleData( ( int ) campsys ) );
	}
	
	public void ShowArena()
	{
		m_rulelabel.text =  Game.GetLanguageByKey("ArenaRule3")+"\n"+Game.GetLanguageByKey("ArenaRule4")+"\n"+Game.GetLanguageByKey("ArenaRule5")+"\n"+Game.GetLanguageByKey("ArenaRule6")+"\n"+Game.GetLanguageByKey("ArenaRule7");
		m_title.text = Game.GetLanguageByKey("ArenaRule2");
		HandelPos(270);
		StartCoroutine(HandleArenaData());
	}
	public void ShowRelics()
	{
		m_rulelabel.text =Game.GetLanguageByKey("RelicsUI0002")+"\n"+Game.GetLanguageByKey("RelicsUI0003")+"\n"+Game.GetLanguageByKey("RelicsUI0004")+"\n"+Game.GetLanguageByKey("RelicsUI0005");
		// The bracketed hex prefix is an NGUI color tag applied to the title text; the same prefix
		// is used by several Show methods below.
		m_title.text ="[f6d697]"+Game.GetLanguageByKey("RelicsUI0001");
		HandelPos(270);
	}
	public void ShowSnowMan()
	{
		m_rulelabel.text =Game.GetLanguageByKey("Snowman10000008")+
						  "\n"+Game.GetLanguageByKey("Snowman10000009")+
						 "\n"+Game.GetLanguageByKey("Snowman10000010")+
						 "\n"+Game.GetLanguageByKey("Snowman10000011")+
						 "\n"+Game.GetLanguageByKey("Snowman10000012");
		m_title.text ="[f6d697]"+Game.GetLanguageByKey("Snowman10000007");
		HandelPos(270);
		StartCoroutine(HandleSnowData());

	}
	
	public void ShowHeroTrail()
	{
		m_rulelabel.text =Game.GetLanguageByKey("TrialRule00000013")+"\n"+Game.GetLanguageByKey("TrialRule00000014")
						  +"\n"+Game.GetLanguageByKey("TrialRule00000015")+"\n"+Game.GetLanguageByKey("TrialRule00000016")
						  +"\n"+Game.GetLanguageByKey("TrialRule00000017")+"\n"+Game.GetLanguageByKey("TrialRule00000018")
						  +"\n"+Game.GetLanguageByKey("TrialRule00000019")+"\n"+Game.GetLanguageByKey("TrialRule00000020")
						  +"\n"+Game.GetLanguageByKey("TrialRule00000021")+"\n"+Game.GetLanguageByKey("TrialRule00000022");
		m_title.text ="[f6d697]"+Game.GetLanguageByKey("TrialRule00000001");
		HandelPos(270);
		
	}
	
	public void ShowMount()
	{
		m_rulelabel.text =Game.GetLanguageByKey("MountRuleTips0002")+"\n"+Game.GetLanguageByKey("MountRuleTips0003")
						  +"\n"+Game.GetLanguageByKey("MountRuleTips0004") +"\n"+Game.GetLanguageByKey("MountRuleTips0005")
						  +"\n"+Game.GetLanguageByKey("MountRuleTips0006")+"\n"+Game.GetLanguageByKey("MountRuleTips0007");
		m_title.text ="[f6d697]"+Game.GetLanguageByKey("MountRuleTips0001");
		HandelPos(270);
	}

	public void ShowGuild()
	{
		m_rulelabel.text =Game.GetLanguageByKey("GuildRuleTips0002")+"\n"+Game.GetLanguageByKey("GuildRuleTips0003")
						  +"\n"+Game.GetLanguageByKey("GuildRuleTips0004") +"\n"+Game.GetLanguageByKey("GuildRuleTips0005")
						  +"\n"+Game.GetLanguageByKey("GuildRuleTips0006")+"\n"+Game.GetLanguageByKey("GuildRuleTips0007")
						  +"\n"+Game.GetLanguageByKey("GuildRuleTips0008")+"\n"+Game.GetLanguageByKey("GuildRuleTips0009");
		m_title.text ="[f6d697]"+Game.GetLanguageByKey("GuildRuleTips0001")	;
		HandelPos(270);
	}

	public void ShowTalentChooseCard()
	{
		m_rulelabel.text = Game.GetLanguageByKey("HarberdShow003");
		m_title.text = Game.GetLanguageByKey("HarberdShow002");
		HandelPos(270);
	}
	
    public void ShowWuShuang()
    {
        m_rulelabel.text = Game.GetLanguageByKey("PeakArenaRuleTips001")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips002")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips003")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips004")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips005")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips006")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips007")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips008")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips009")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips010")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips011")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips012")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips013")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips014")+"\n" +
                            Game.GetLanguageByKey("PeakArenaRuleTips015");
        m_title.text = "[f6d697]" + Game.GetLanguageByKey("WuShuang000046");
        HandelPos(270);
    }
	

	/// <summary>
	/// Shifts content by how far the rule label's height exceeds pos. For example, a label 400 high
	/// with pos 270 gives 130, so the camp container moves down 130 from its current spot. The grid
	/// is placed 130 below the template row. A label shorter than pos gives a negative shift and
	/// moves both up.
	/// </summary>
	private void HandelPos( int pos )
	{
		float local = m_rulelabel.localSize.y-pos;
		m_campTran.localPosition = new Vector3(m_campTran.localPosition.x,m_campTran.localPosition.y-local,0);
		m_grid.transform.localPosition = new Vector3(m_selfItemTran.localPosition.x,m_selfItemTran.localPosition.y-local,0);
	}
	
	/// <summary>
	/// Builds the snowman rank reward list from the question rank table and then renders it into
	/// the grid. There is a spacer row and a title row first, then one row per rank or rank range.
	/// </summary>
	private IEnumerator HandleSnowData()
	{
		Dictionary<int, QuestionRank> snowRankDic = DBStore.instance.QuestionRankDic();
		List<GuildData> guildData = new List<GuildData>();
		// A type 4 row with three empty titles acts as a blank spacer above each section title.
		GuildData empty3 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
		guildData.Add(empty3);
		GuildData title7 = new GuildData { type = 4, titles = new List<string> { string.Empty,Game.GetLanguageByKey("Snowman10000013"), string.Empty } };
		guildData.Add(title7);
		int lastID4 = 0;
		int countDic4 = 1;
		GuildData temp = new GuildData();
		// Each entry is added one pass late: it is held in temp until the next rank is known. If
		// the next rank jumps by more than one, the held row's label becomes a range. For ranks 1,
		// 2, 3, 5, 10, the labels come out as 1, 2, 3-4, 5-9, and 10 uses the CampUI00000054
		// format. The values must arrive in ascending rank order.
		foreach (var ran in snowRankDic.Values)
		{
			GuildData rank4 = new GuildData()
			{
				type = 1,
				reward = ran.ItemReward,
				rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.Rank[0])
			};

			// Rows alternate by position: even counts get alphaZero true and odd counts get false.
			if (countDic4 % 2 == 0)
			{
				rank4.alphaZero = true;
			}
			else
			{
				rank4.alphaZero = false;
			}
			if (ran.Rank[0] - lastID4 > 1)
			{
				temp.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), lastID4.ToString() + "-" + (ran.Rank[0] - 1).ToString());
			}
			lastID4 = ran.Rank[0];
			// The first entry is not added on its own pass. Middle passes add the previous entry.
			// The last pass adds both the previous entry and the current one.
			if (countDic4 != 1 && countDic4 != snowRankDic.Count)
			{
				guildData.Add(temp);

			}
			else if (countDic4 == snowRankDic.Count)
			{
				rank4.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000054"), ran.Rank[0]);
				guildData.Add(temp);
				guildData.Add(rank4);
			}
			countDic4++;
			// GuildData is a struct, so this stores a copy. The range label written into temp on
			// the next pass changes only the row later added from temp.
			temp = rank4;
		}

		// Children are detached before Destroy. Destroy only takes effect at the end of the frame,
		// and the detach keeps the old rows out of the Reposition calls that follow.
		foreach (Transform tran in m_grid.GetChildList())
		{
			tran.parent = null;
			GameObject.Destroy(tran.gameObject);
		}
		// Waiting one frame lets the destroyed rows disappear before the grid is laid out again.
		yield return 1;
		m_grid.Reposition();

		// Rows are cloned from the template one per frame, and the grid is repositioned after each
		// one, so a long list fills in gradually.
		for (int i = 0; i < guildData.Count; i++)
		{
			GameObject itemObj = NGUITools.AddChild(m_grid.gameObject, m_selfItemTran.gameObject);
			NGUITools.SetActive(itemObj, true);
            	
			itemObj.GetComponent<CampInstructionItem>().ShowGuildItem(guildData[i]);
			m_grid.Reposition();
            yield return 1;
			
			
		}
		
	}
	
	/// <summary>
	/// Groups arena rewards by their RankShow value, skipping 0, and renders one section per group.
	/// </summary>
	private IEnumerator HandleArenaData()
	{
		Dictionary<int, List<ArenaReward>> arenaRewardDic = new Dictionary<int, List<ArenaReward>>();
		foreach (var info in DBStore.instance.ArenaRewardDic())
		{
			if (info.Value.RankShow != 0)
			{
				if (arenaRewardDic.ContainsKey(info.Value.RankShow))
				{
					arenaRewardDic[info.Value.RankShow].Add(info.Value);
				}
				else
				{
					arenaRewardDic.Add(info.Value.RankShow, new List<ArenaReward> { info.Value });
				}
			}
		}

		List<GuildData> guildData = new List<GuildData>();

		// Sections appear in the order 3, 2, 1. Each of these keys must exist, or the indexer
		// throws KeyNotFoundException and the coroutine stops before any row is drawn.
		handleArenaDic(arenaRewardDic[3], guildData, "ArenaRule12");
		handleArenaDic(arenaRewardDic[2], guildData, "ArenaRule20");
		handleArenaDic(arenaRewardDic[1], guildData, "ArenaRule27");

		foreach (Transform tran in m_grid.GetChildList())
		{
			tran.parent = null;
			GameObject.Destroy(tran.gameObject);
		}
		yield return 1;
		m_grid.Reposition();

		for (int i = 0; i < guildData.Count; i++)
		{
			GameObject itemObj = NGUITools.AddChild(m_grid.gameObject, m_selfItemTran.gameObject);
			NGUITools.SetActive(itemObj, true);
            	
			itemObj.GetComponent<CampInstructionItem>().ShowGuildItem(guildData[i]);
			m_grid.Reposition();
            yield return 1;
			
			
		}
		
	}
	
	
	/// <summary>
	/// Appends one arena-style section to addData: a spacer, a title from the given key, then rank
	/// rows collapsed into ranges with the same one-pass-late scheme as HandleSnowData.
	/// </summary>
	private void handleArenaDic(List<ArenaReward> listData, List<GuildData> addData,string title)
	{
		GuildData empty = new GuildData();
		empty.type = 4;
		empty.titles = new List<string> { string.Empty, string.Empty, string.Empty };
		addData.Add(empty);

		GuildData title2 = new GuildData();
		title2.type = 4;
		title2.titles = new List<string> { string.Empty, Game.GetLanguageByKey(title), string.Empty };
		addData.Add(title2);

		int lastID = 0;
		int countDic = 1;
		GuildData temp = new GuildData();
		// The same trace applies with Rank as a plain integer. For ranks 1, 4, 5, the rows are
		// 1-3, 4 and then 5, with 5 in the CampUI00000054 format.
		foreach (var ran in listData)
		{
			GuildData rank = new GuildData()
			{
				type = 1,
				reward = ran.RewardItem,
				rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.Rank)
			};

			if (countDic % 2 == 0)
			{
				rank.alphaZero = true;
			}
			else
			{
				rank.alphaZero = false;
			}
			if (ran.Rank - lastID > 1)
			{
				temp.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), lastID.ToString() + "-" + (ran.Rank - 1).ToString());
			}
			lastID = ran.Rank;
			if (countDic != 1 && countDic != listData.Count)
			{
				addData.Add(temp);

			}
			else if (countDic == listData.Count)
			{
				rank.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000054"), ran.Rank);
				addData.Add(temp);
				addData.Add(rank);
			}
			countDic++;
			temp = rank;
		}
    
	}
	

	
	/// <summary>
	/// First fills the fixed camp slots from CampRewardDic, then lists the matching role rewards as
	/// striped grid rows.
	/// </summary>
	private IEnumerator HandleData(int campsys)
	{
		// When the code is 5, the fixed slots are left untouched and only role rows are built.
		if(campsys != 5 )
		{
            Dictionary<int, CampReward> dic1 = DBStore.instance.CampRewardDic();
            foreach (CampReward campR in dic1.Values)
            {
               if (campR.RewardID == campsys)
                {
					List<int> rankL = new List<int>();
					rankL.Add(campR.Rank);
					// The camp rank doubles as the slot index: rank 3 goes to m_campitem[2],
					// passed as a one-element rank list.
					m_campitem[campR.Rank-1].GetComponent<CampInstructionItem>().ShowItem(true,rankL, campR.ItemReward);
               }
				// This yields once for every table entry, not just matching ones, so the slot loop
				// takes as many frames as CampRewardDic has entries.
				yield return 1;
            }			
		}

		camproleRList.Clear();
		
		Dictionary<int, CampRoleReward> dic2 = DBStore.instance.CampRoleRewardDic();
		
		
        foreach (CampRoleReward roleR in dic2.Values)
        {
            if (roleR.RewardID == campsys)
            {
               camproleRList.Add(roleR);
            }
        }
		
		foreach (Transform tran in m_grid.GetChildList())
		{
			tran.parent = null;
			GameObject.Destroy(tran.gameObject);
		}
		yield return 1;
		m_grid.Reposition();

		for (int i = 0; i < camproleRList.Count; i++)
		{

			GameObject itemObj = NGUITools.AddChild(m_grid.gameObject, m_selfItemTran.gameObject);
			NGUITools.SetActive(itemObj, true);

			itemObj.GetComponent<CampInstructionItem>().ShowItem(false,camproleRList[i].Rank ,camproleRList[i].ItemReward);
			m_grid.Reposition();
			yield return 1;
			// The stripe is set after the frame wait, on the row's child named Sprite. Indices 0,
			// 2, 4 get alpha 0.75, and odd indices get 0.
			if (i % 2 == 0)
			{
				PublicFunction.FindChildByNameInTager(itemObj, "Sprite").GetComponent<UISprite>().alpha = 0.75f;
			}
			else
			{
				PublicFunction.FindChildByNameInTager(itemObj, "Sprite").GetComponent<UISprite>().alpha = 0f;
			}
		}
	}
    /// <summary>
    /// Shows guild war rules and then builds the reward tables with HandleGuildData.
    /// </summary>
    public void ShowGuildWar()
    {
        m_rulelabel.text = Game.GetLanguageByKey("GuildBattleDes00014") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00015") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00016") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00017") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00018") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00019") + "\n" +
                            Game.GetLanguageByKey("GuildBattleDes00020");
        m_title.text = Game.GetLanguageByKey("GuildBattleDes00013");
        // Unlike HandelPos, this places only the grid, using the label's integer height. A label
        // 600 high puts the grid 350 below the template; m_campTran stays where it is.
        float tempY = m_rulelabel.height;
        m_grid.transform.localPosition = new Vector3(m_selfItemTran.localPosition.x, m_selfItemTran.localPosition.y - tempY + 250, 0);
        StartCoroutine(HandleGuildData());
    }

   

    /// <summary>
    /// Builds four sections. The first is a guild-rank by personal-rank grid of one computed reward
    /// each, followed by a text block. Then come guild rank rewards, server personal rank rewards,
    /// and a single row from guild base entry 70. The result is rendered the same way as the other
    /// grids.
    /// </summary>
    private IEnumerator HandleGuildData()
    {
        List<GuildData> guildData = new List<GuildData>();

        GuildData empty1 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty1);
        GuildData title3 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildBattleDes00025"), string.Empty } };
        guildData.Add(title3);
        GuildData title4 = new GuildData { type = 3, titles = new List<string> { Game.GetLanguageByKey("GuildBattleDes00026"), Game.GetLanguageByKey("GuildBattleDes00027"), Game.GetLanguageByKey("GuildBattleDes00028") } };
        guildData.Add(title4);

        Dictionary<int, GuildBattleRank> BattleRankDic1 = new Dictionary<int, GuildBattleRank>();
        // Both dictionaries are keyed by the last rank of each run of equal rates, so the nested
        // loops below produce one row per guild group and personal group pair.
        BattleRankDic1 = mergeList1();
        Dictionary<int, GuildBattlePersonRank> PersonRankDic1 = new Dictionary<int,GuildBattlePersonRank>();
        PersonRankDic1 = mergeList2();

        // The full guild rank table, read by GuildRank to fetch the guild rate for each reward
        // count.
        Dictionary<int, GuildBattleRank> dic2 = DBStore.instance.GuildBattleRankDic();
        int lastID2 = 0;
        int lastID222 = 0;
        int countDic2 = 1;

        foreach (var battleran in BattleRankDic1.Values)
        {
            string rankTitle1 = string.Empty;
            // Guild labels run from one past the previous kept rank to the current one. Kept ranks
            // 2, 3, 5 give 1-2, 3 and 4-5.
            if (battleran.GuildRank - lastID222 > 1)
            {
                rankTitle1 = String.Format(Game.GetLanguageByKey("CampUI00000053"), (lastID222 + 1).ToString() + "-" + battleran.GuildRank.ToString());
            }
            else
            {
                rankTitle1 = String.Format(Game.GetLanguageByKey("CampUI00000053"), battleran.GuildRank);
            }
            lastID222 = battleran.GuildRank;
            // The personal range restarts from 1 for every guild group, so each group repeats the
            // full personal rank ladder.
            lastID2 = 0;
            foreach (var ran in PersonRankDic1.Values)
            {
                List<string> listTitle = new List<string>();
                listTitle.Add(rankTitle1);
                if (ran.PersonalRank - lastID2 > 1)
                {

                    listTitle.Add(String.Format(Game.GetLanguageByKey("CampUI00000053"), (lastID2+1).ToString() + "-" + ran.PersonalRank.ToString()));
                }
                else
                {
                    listTitle.Add(String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.PersonalRank));
                }
                lastID2 = ran.PersonalRank;
                GuildData rank2 = new GuildData()
                {
                    type = 6,
                    titles =listTitle
                };
                IDCount rewardIDcount = new IDCount();
                rewardIDcount.id = 40000209;
                // The count is the guild rate times the personal rate, divided by 100000 with
                // integer math. For example, 5000 and 3000 give 15000000 / 100000 = 150, and
                // fractions are dropped. The item id is fixed.
                rewardIDcount.count = dic2[battleran.GuildRank].GuildRate * ran.PersonalRankRate / 100000;
                List<IDCount> tempArry = new List<IDCount>();
                tempArry.Add(rewardIDcount);
                rank2.reward = tempArry;
                // countDic2 runs across all guild groups, so striping continues unbroken through
                // the whole grid instead of restarting per group.
                if (countDic2 % 2 == 0)
                {
                    rank2.alphaZero = true;
                }
                else
                {
                    rank2.alphaZero = false;
                }

                guildData.Add(rank2);
                countDic2++;
            }

        }
        // A type 5 row carries two lines of explanation in rankStr rather than a reward.
        GuildData instruction = new GuildData { type = 5,rankStr = Game.GetLanguageByKey("GuildBattleDes00029")+"\n"+Game.GetLanguageByKey("GuildBattleDes00030")};
        guildData.Add(instruction);


        GuildData empty9 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty9);
        GuildData empty8 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty8);
        GuildData title1 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildBattleDes00022"), string.Empty } };
        guildData.Add(title1);
        GuildData title2 = new GuildData { type = 3, titles = new List<string> { Game.GetLanguageByKey("GuildBattleDes00023"), string.Empty, Game.GetLanguageByKey("GuildBattleDes00024") } };
        guildData.Add(title2);
        Dictionary<int, GuildBattleRank> dic1 = new Dictionary<int, GuildBattleRank>();
        // Guild rank rows come from mergeList3, grouped by drop box count.
        dic1 = mergeList3();
        int lastID1 = 0;
        int countDic1 = 1;
        foreach (var ran in dic1.Values)
        {
            GuildData rank1 = new GuildData()
            {
                type = 1,
                reward = new List<IDCount>()
            };

            // Rewards are copied into a new list, Award first and then DropBox, so the table's own
            // lists are not modified.
            for (int i = 0; i < ran.Award.Count; i++)
            {
                rank1.reward.Add(ran.Award[i]);
            }

            rank1.reward.AddRange(ran.DropBox);

            if (ran.GuildRank - lastID1 > 1)
            {
                rank1.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), (lastID1+1).ToString() + "-" + ran.GuildRank.ToString());
            }
            else
            {
                rank1.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.GuildRank);
            }
            lastID1 = ran.GuildRank;
            if (countDic1 % 2 == 0)
            {
                rank1.alphaZero = true;
            }
            else
            {
                rank1.alphaZero = false;
            }
            guildData.Add(rank1);
            countDic1++;
        }



        GuildData empty7 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty7);
        GuildData title10 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildBattleDes00035"), string.Empty } };
        guildData.Add(title10);
        Dictionary<int, GuildBattleSeverPersonRank> dic4 = DBStore.instance.GuildBattleSeverPersonRankDic();

        int lastID4 = 0;
        int countDic4 = 1;
        GuildData temp = new GuildData();
        // Server personal rank rewards, collapsed with the same one-pass-late range scheme as
        // HandleSnowData.
        foreach (var ran in dic4.Values)
        {
            GuildData rank4 = new GuildData()
            {
                type = 1,
                reward = ran.Award,
                rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.PersonalRank)
            };

             if (countDic4 % 2 == 0)
            {
                rank4.alphaZero = true;
            }
            else
            {
                rank4.alphaZero = false;
            }
            if (ran.PersonalRank - lastID4 > 1)
            {
                temp.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), lastID4.ToString() + "-" + (ran.PersonalRank - 1).ToString());
            }
            lastID4 = ran.PersonalRank;
            if (countDic4 != 1 && countDic4 != dic4.Count)
            {
                guildData.Add(temp);

            }
            else if (countDic4 == dic4.Count)
            {
                rank4.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000054"), ran.PersonalRank);
                guildData.Add(temp);
                guildData.Add(rank4);
            }
            countDic4++;
            temp = rank4;
        }

        GuildData empty3 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty3);
        GuildData title7 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildBattleDes00032"), string.Empty } };
        guildData.Add(title7);
        GuildData title8 = new GuildData { type = 1,reward = new List<IDCount>(),alphaZero = false,rankStr = Game.GetLanguageByKey("GuildBattleTitle00037")};
        // The base value is read as "id:count". A missing colon makes index 1 throw, and a part
        // that does not parse leaves 0.
        GuildBase guildbase = DBStore.instance.getGuildBase(70);
        IDCount idcount = new IDCount();
        int mid = 0;
        int mcount = 0;
        int.TryParse(guildbase.Value.Split(':')[0], out mid);
        int.TryParse(guildbase.Value.Split(':')[1], out mcount);
        idcount.id = mid;
        idcount.count = mcount;
        title8.reward.Add(idcount);
        guildData.Add(title8);

        foreach (Transform tran in m_grid.GetChildList())
        {
            tran.parent = null;
            GameObject.Destroy(tran.gameObject);
        }
        yield return 1;
        m_grid.Reposition();

        for (int i = 0; i < guildData.Count; i++)
        {
            GameObject itemObj = NGUITools.AddChild(m_grid.gameObject, m_selfItemTran.gameObject);
            NGUITools.SetActive(itemObj, true);

            itemObj.GetComponent<CampInstructionItem>().ShowGuildItem(guildData[i]);
            m_grid.Reposition();
            yield return 1;


        }

    }

    
    
    /// <summary>
    /// Keeps the guild ranks where the first drop box count changes. Each kept rank maps to its
    /// table row, keyed by that rank.
    /// </summary>
    private Dictionary<int, GuildBattleRank> mergeList3()
    {
        Dictionary<int, GuildBattleRank> BattleRankDic = DBStore.instance.GuildBattleRankDic();
        Dictionary<int, GuildBattleRank> tempDic = new Dictionary<int, GuildBattleRank>();
        List<int> rateList = new List<int>();
        List<int> ranks = new List<int>();
        foreach (var battleran in BattleRankDic.Values)
        {

            // Entries without a drop box are left out of rateList. That shifts later indices, so
            // the positions only match ranks when every entry has one.
            if (battleran.DropBox != null && battleran.DropBox.Count > 0)
            {
                rateList.Add(battleran.DropBox[0].count);
            }
          

        }
        // Position i stands for rank i+1, and a rank is kept when its value differs from the next
        // one or it is the last. Counts 10, 10, 8, 8, 8, 5 keep ranks 2, 5 and 6.
        for (int i = 0; i < rateList.Count; i++)
        {
            if (i != rateList.Count - 1)
            {
                if (rateList[i] != rateList[i + 1])
                {
                    ranks.Add(i + 1);
                }
            }
            else
            {
                ranks.Add(i + 1);
            }
        }
        // Looks up each kept rank by key, which assumes the table is keyed 1 to n in the same
        // order as its values; an empty table returns an empty dictionary.
        for (int i = 0; i < ranks.Count; i++)
        {
            tempDic.Add(ranks[i], BattleRankDic[ranks[i]]);
        }
        return tempDic;
    }

    /// <summary>
    /// Same run-end grouping as mergeList3, applied to PersonalRankRate in the personal rank table.
    /// </summary>
    private Dictionary<int, GuildBattlePersonRank> mergeList2()
    {
        Dictionary<int, GuildBattlePersonRank> BattleRankDic = DBStore.instance.GuildBattlePersonRankDic();
        Dictionary<int, GuildBattlePersonRank> tempDic = new Dictionary<int, GuildBattlePersonRank>();
        List<int> rateList = new List<int>();
        List<int> ranks = new List<int>();
        foreach (var battleran in BattleRankDic.Values)
        {
            rateList.Add(battleran.PersonalRankRate);

        }
        for (int i = 0; i < rateList.Count; i++)
        {
            if (i != rateList.Count - 1)
            {
                if (rateList[i] != rateList[i + 1])
                {
                    ranks.Add(i + 1);
                }
            }
            else
            {
                ranks.Add(i + 1);
            }
        }
        for (int i = 0; i < ranks.Count; i++)
        {
            tempDic.Add(ranks[i], BattleRankDic[ranks[i]]);
        }
        return tempDic;
    }

    /// <summary>
    /// Same run-end grouping, applied to GuildRate in the guild rank table. Rates 100, 100, 80, 60,
    /// 60 keep ranks 2, 3 and 5.
    /// </summary>
    private Dictionary<int, GuildBattleRank> mergeList1()
    {
        Dictionary<int, GuildBattleRank> BattleRankDic = DBStore.instance.GuildBattleRankDic();
        Dictionary<int, GuildBattleRank> tempDic = new Dictionary<int, GuildBattleRank>();
        List<int> rateList = new List<int>();
        List<int> ranks = new List<int>();
        foreach (var battleran in BattleRankDic.Values)
        {
            rateList.Add(battleran.GuildRate);

        }
        for (int i = 0; i < rateList.Count; i++)
        {
            if (i != rateList.Count - 1)
            {
                if (rateList[i] != rateList[i + 1])
                {
                    ranks.Add(i + 1);
                }
            }
            else
            {
                ranks.Add(i + 1);
            }
        }
        for (int i = 0; i < ranks.Count; i++)
        {
            tempDic.Add(ranks[i], BattleRankDic[ranks[i]]);
        }
        return tempDic;
    }
    /// <summary>
    /// Shows guild dungeon rules, places the grid like ShowGuildWar, and builds the dungeon reward
    /// list.
    /// </summary>
    public void ShowGuildPVE()
    {
        m_rulelabel.text = Game.GetLanguageByKey("GuildDungeonRule0021") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0022") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0023") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0024") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0025") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0026") + "\n" +
                            Game.GetLanguageByKey("GuildDungeonRule0027");

        m_title.text = Game.GetLanguageByKey("AdditionalWord8");
        float tempY = m_rulelabel.height;
        m_grid.transform.localPosition = new Vector3(m_selfItemTran.localPosition.x, m_selfItemTran.localPosition.y - tempY+250, 0);
        StartCoroutine(HandleGuildPVEData());
    }

    /// <summary>
    /// Groups dungeon awards by Dungeon and adds sections for dungeons 1, 2 and 3. A final row
    /// lists the items parsed from guild base entry 123.
    /// </summary>
    private IEnumerator HandleGuildPVEData()
    {
        Dictionary<int, List<GuildDungeonAward>> arenaRewardDic = new Dictionary<int, List<GuildDungeonAward>>();
        foreach (var info in DBStore.instance.GuildDungeonAwardDic())
        {
            // Awards with Dungeon 0 are skipped. Keys 1, 2 and 3 must all exist for the indexing
            // below.
            if (info.Value.Dungeon != 0)
            {
                if (arenaRewardDic.ContainsKey(info.Value.Dungeon))
                {
                    arenaRewardDic[info.Value.Dungeon].Add(info.Value);
                }
                else
                {
                    arenaRewardDic.Add(info.Value.Dungeon, new List<GuildDungeonAward> { info.Value });
                }
            }
        }

        List<GuildData> guildData = new List<GuildData>();

        GuildData empty1 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty1);
        GuildData title3 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildDungeonRule0002"), string.Empty } };
        guildData.Add(title3);
        GuildData title4 = new GuildData { type = 3, titles = new List<string> { Game.GetLanguageByKey("GuildDungeonRule0003"),string.Empty, Game.GetLanguageByKey("GuildDungeonRule0004") } };
        guildData.Add(title4);
        handleArenaDic(arenaRewardDic[1], guildData, "GuildDungeonRule0005");
        handleArenaDic(arenaRewardDic[2], guildData, "GuildDungeonRule0006");
        handleArenaDic(arenaRewardDic[3], guildData, "GuildDungeonRule0007");

        GuildData empty2 = new GuildData { type = 4, titles = new List<string> { string.Empty, string.Empty, string.Empty } };
        guildData.Add(empty2);
        GuildData title5 = new GuildData { type = 4, titles = new List<string> { string.Empty, Game.GetLanguageByKey("GuildDungeonRule0008"), string.Empty } };
        guildData.Add(title5);
       
        // If entry 123 is missing, reward stays null because the struct default is kept.
        GuildData title6 = new GuildData { type = 1,alphaZero = true};

        GuildBase guildBase = DBStore.instance.getGuildBase(123);
        if (guildBase != null)
        {
            title6.reward = new List<IDCount>();
            // The value is a comma list of id:count pairs. For example, "11:2,12:5" yields (11, 2)
            // and (12, 5).
            string[] firstItemId = guildBase.Value.Split(',');
            foreach (string values in firstItemId)
            {
                string[] itemID = values.Split(':');
                for (int i = 0; i < itemID.Length; i++)
                {
                    // Even positions are ids and the following position is the count. A part with
                    // an odd number of pieces makes i+1 run past the end and throw.
                    if (i % 2 == 0)
                    {
                        IDCount idCount = new IDCount();
                        int tempID = 0;
                        int tempCount = 0;
                        int.TryParse(itemID[i], out tempID);
                        int.TryParse(itemID[i + 1], out tempCount);
                        idCount.id = tempID;
                        idCount.count = tempCount;
                        title6.reward.Add(idCount);
                    }
                }
            }
        }
        title6.rankStr = Game.GetLanguageByKey("GuildDungeonRule0001");
        guildData.Add(title6);
        
        foreach (Transform tran in m_grid.GetChildList())
        {
            tran.parent = null;
            GameObject.Destroy(tran.gameObject);
        }
        yield return 1;
        m_grid.Reposition();

        for (int i = 0; i < guildData.Count; i++)
        {
            GameObject itemObj = NGUITools.AddChild(m_grid.gameObject, m_selfItemTran.gameObject);
            NGUITools.SetActive(itemObj, true);

            itemObj.GetComponent<CampInstructionItem>().ShowGuildItem(guildData[i]);
            m_grid.Reposition();
            yield return 1;


        }

    }

    /// <summary>
    /// Dungeon overload: writes the title as a type 3 row with no spacer. It then adds one row per
    /// award, labelled with its own Rank[0]-Rank[1] span instead of deriving ranges from
    /// neighbours.
    /// </summary>
    private void handleArenaDic(List<GuildDungeonAward> listData, List<GuildData> addData, string title)
    {
        GuildData empty = new GuildData();
        empty.type = 3;
        empty.titles = new List<string> { string.Empty, Game.GetLanguageByKey(title), string.Empty };
        addData.Add(empty);

        int countDic = 1;

        foreach (var ran in listData)
        {
            GuildData rank = new GuildData()
            {
                type = 1,
                reward = ran.Award,
                rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.Rank[0].ToString() + "-" + ran.Rank[1].ToString())

            };

            // When both ends match, such as 4-4, the label shows the single rank 4.
            if (ran.Rank[0] == ran.Rank[1])
            {
                rank.rankStr = String.Format(Game.GetLanguageByKey("CampUI00000053"), ran.Rank[0].ToString());
            }
            if (countDic % 2 == 0)
            {
                rank.alphaZero = true;
            }
            else
            {
                rank.alphaZero = false;
            }
            addData.Add(rank);
            countDic++;
        }

    }

	
	/// <summary>
	/// One display row handed to ShowGuildItem. As a struct, assignment copies it, but the reward
	/// and titles lists inside are still shared references.
	/// </summary>
	public struct GuildData
    {
        /// <summary>
        /// Values set here: 1 for a rank label with rewards, 3 and 4 for three-column title rows, 5
        /// for a text block in rankStr, and 6 for two titles plus a reward.
        /// </summary>
        public int type;
        public string rankStr;
        public List<IDCount> reward;
        public List<string> titles;
        /// <summary>
        /// Set true on even-numbered rows within a section, giving the alternating stripe.
        /// </summary>
        public bool alphaZero;
    }
	
}
