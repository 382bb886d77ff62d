/*
 * Describes one HP change for CreateChangeHpActionTree: the actor, the HP before the change, the
 * maximum HP, the signed amount, the shield, and how the number is displayed.
 */
namespace Battle
{
	public class ChangeHpParam
	{
		public int actorId;
		public int originHp;		// 改变hp前
		public int deltaAbsorbHP;	// 伤害中的吸收部分
		public int absorbHP;		// 吸收盾，仅在此参数数据结构中记录
		public int maxHp;
		public int hurtVal;			// = 伤害
		public bool isHurt;
		public bool isCrit;
		public bool isParry;
		public bool isQueuedShow;
		public int queueId;
		public int queuePriority;
		public bool isMultiAtk;
	}
}
