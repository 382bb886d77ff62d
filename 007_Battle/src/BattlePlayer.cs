using Battle;
using UnityEngine;

public class BattlePlayer : MonoBehaviour                  //战斗播放类
{
		/// <summary>
		/// Does nothing; Parse calls it for each hit effect it plays.
		/// </summary>
		public static void RecordEffectAssetId(string effectAssetId)
		{
		}


    /// <summary>
    /// Start settings for a battle; the defaults are no plot, scene 0, not a prologue or first
    /// fight, own side attacking, not attacking the gate.
    /// </summary>
    public class BattlePlayerData
    {
        public BattlePlayerData()
        {
            needPlot = false;
            sceneID = 0;
            prologue = false;
            isFirstFight = false;
            selfIsAttacker = true;
            isAttackDoor = false;
        }

        public bool needPlot;		// 剧情
        public int sceneID;			// 场景id
        public bool prologue;		// 序章
        public bool isFirstFight;	// 第一次战斗
        public bool selfIsAttacker;	// 自己是否是进攻方
        public bool isAttackDoor;	// 是否在攻击城门
    }//end of class BattlePlayerData
}//end of class BattlePlayer
