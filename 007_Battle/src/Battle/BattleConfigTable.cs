/*
 * Enumerations for battle settings: how strict a guide is, kinds of floating text and their
 * gradients, battle UI parts that can be toggled, scene IDs, how a sign is handled and how a role
 * moves.
 */
using System.Xml.Serialization;

namespace Battle
{
    public enum BattleGuideType
    {
        Strict,
        Tip,
    }

    public enum FlyWordType
    {
        Figure,
        SpecialText,
        SpecialFigure,
    }

    public enum FlyWorldGradientType
    {
        /// <summary>
        /// None sits at -1, so Buff starts at 0 and Max, at 2, equals the number of real gradient
        /// kinds.
        /// </summary>
        None = -1,
        Buff,
        Attack,
        Max,
    }

    public enum BattleUIPart
    {
        JumpBtn,        // 对战跳过
		SpeedBtn,       // 对战加速
        BattleProgressUI, // 对战进度UI  对应步骤ID=30
        RoundCountUI,   // 剧情回合跳过UI 对应步骤ID=40
        StoryLineJumpBtn,//剧情跳过步骤
        AutoSwitchBtn, //自动战斗切换按钮
		BattleManualUI,//对战开始回合时的UI
        PauseBtn,//战斗暂停按钮
        CameraRotate, // 相机旋转 对应引导ID=104
        CameraZoom, // 相机缩放 对应引导ID=103
    }

    public enum BattleSceneID
    {
        NONE = -1,
        LiangzhouStart = 85,
        LiangzhouEnd = 96,
        WuShuangYanWuChang = 11001,    //三国志争霸赛 演武场
        /// <summary>
        /// Max is one past the highest scene ID listed here, 11001.
        /// </summary>
        Max = 11002,
    }

    public enum SgnBeforeZero
    {
        Positive,
        Negetive,
        None,
    }

    public enum MoveRoleMode
    {
        Instant,    // 瞬时
        Run,        // 跑
    }
}
