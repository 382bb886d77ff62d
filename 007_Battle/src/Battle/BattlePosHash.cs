/*
 * Maps battle units between a position (report index, camp, grid) and their actorId.
 * ReportBattlePos turns its position into three array indices. ReportBattlePosHashArr stores
 * entries in a fixed 3×2×6 array and reads them back with the same index rules, throwing when a
 * slot is empty. RoleID and ExternUnitEx carry role identity and model data for plot roles.
 */
using UnityEngine;
using SanGuo.Battle;

namespace Battle
{
    //方便描述战斗单位的位置信息
    public class BattlePos
    {
		public Camp camp;
		public int gridNumber;
    }
    
	//用IdxMode或者 key+oldExternId 描述战斗中的角色
	public class RoleID 
	{
		public enum Mode 
		{
			Battle=0,	//用IdxMode 描述战斗中的角色
			Extern,		//用key+oldExternId 描述战斗中的角色
		}
		public Mode mode;
				
		//------------------------------------------------
		//IdxMode
		//p.s.编辑器中reportIdx从1到3，战斗框架中reportIdx从0到2【转换】
		public BattlePos battlePos;
        
		//------------------------------------------------
		//Extern
		//p.s.编辑器中oldExternId对应db.PlotRoleId【直接对应】 , 与actorId没有对应关系
		public int oldExternId;
		public int newExternId;
	}

    

    //ReprotIdx和Pos 对应 actorId
    public class ReportBattlePos
    {
        public int reportIdx;
        public int actorId;
		public BattlePos battlePos = new BattlePos() ;

		#region 与哈希二维数组的关系


		/// <summary>
		/// Example: reportIdx 1, camp Enemy and gridNumber 4 give indices (1, 1, 3). Any camp other
		/// than Self maps to 1, and grid numbers are 1-based, so valid values are grids 1..6 and
		/// report indices 0..2.
		/// </summary>
		public void GetHashIdx(out int idx0,out int idx1,out int idx2)
		{
			idx0 = reportIdx;
			idx1 = (battlePos.camp == Camp.Self)? 0:1;
			idx2 = battlePos.gridNumber-1;
		}

		#endregion

	}
    
    public class ReportBattlePosHashArr
    {
		private ReportBattlePos[,,] mMultiArr = new ReportBattlePos [3,2,6];

        public ReportBattlePosHashArr()
        {

        }

        public void InsertReportBattlePos(ReportBattlePos reportBattlePos)
        {
			int idx0,idx1,idx2;
			reportBattlePos.GetHashIdx(out idx0,out idx1,out idx2);
            // A second unit at the same slot overwrites the first without any warning.
            mMultiArr[idx0,idx1,idx2] = reportBattlePos;
        }

		public ReportBattlePos GetReportBattlePos(int reportIdx,Camp camp,int gridNumber)
		{
			int idx0 = reportIdx;
			int idx1 = (camp == Camp.Self)? 0:1;
			int idx2 = gridNumber-1;

			ReportBattlePos reportBattlePos = mMultiArr[idx0,idx1,idx2];
			if (reportBattlePos == null)
			{
				// The message prints reportIdx plus one, so it reads in the editor's 1-based wave
				// numbering.
				throw new UnityException(string.Format("第{0}梯队,阵营={1},位置{2}上没有角色，某些节点引用了该角色\n" , reportIdx+1 , camp , gridNumber));
			}
			return reportBattlePos;
		}

	}
    
    /// <summary>
    /// 外部角色
    /// </summary>
    public class ExternUnitEx
    {
		public int newExternId;
		public int oldExternId;
        public string model;
        public string name;
        public bool isActor;
        public string mountResId;
        public float scale = 1f;

    }
}
