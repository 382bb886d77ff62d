/*
 * Battle enumerations, grouped by region: event triggers, camera tracking and focus, coordinate
 * frames, actor movement and facing, bullet paths, camps and positions, and damage kinds. Most
 * members carry explicit values, so renumbering a member changes the meaning of any number already
 * stored or compared. Many of these enums reserve 0 for NONE or None, which is also the enum's
 * default value. Two of them end with a SIZE entry that equals the count of the entries before it.
 */
namespace Battle
{
    #region Event

    public enum EventMode
    {
        GlobalEvent,            // 全局事件
        UserDefineEvent,        // 自定义事件
    }

    public enum GlobalEvent
    {
        NONE = 0,
        BeforeStartAction1 = 10,
        BeforeStartAction2 = 20,
        BeforeAttackMove1 = 30,
        BeforeAttackMove2 = 40,
        BeforeAttackAnimation1 = 50,
        BeforeAttackAnimation2 = 60,
        /// <summary>
        /// Hit-effect events and LastHitTime use 62, 63 and 65. In numeric order this places them
        /// between the attack-animation pair (50, 60) and the return pair (70, 80).
        /// </summary>
        BeforeHitEffectStart1 = 62,
        BeforeHitEffectStart2 = 63,
        LastHitTime = 65,
        BeforeReturn1 = 70,
        BeforeReturn2 = 80,
        BeforeNextRound1 = 90,
        BeforeNextRound2 = 100,
        BeforeSendBullet1 = 110,
        BeforeSendBullet2 = 120,
    }

    #endregion

    #region Camera

    public enum CameraTraceEntity
    {
        NONE = 0,
        Attacker = 1,
        Target = 2,
        Bullet = 3,
    }

    public enum CameraFocusEntity
    {
        NONE = 0,
        Attacker = 1,
        Target = 2,
        Bullet = 3,
        AttackerTeamCenter = 4,
        TargetTeamCenter = 5,
        SceneCenter = 6,
        BeforeFormation = 7,
        AttackerTargetCenterBeforeAttack = 8,
        AttackerTargetCenterWhenAttack = 9,
    }

    public enum BattleCameraChangeFocusMode
    {
        EaseInEaseOut,
        EaseOut,
        Constant,
    }

    public enum CameraSegmentStartTimeMode
    {
        StartByCameraBeginEvent,
        StartByEvent,
    }

    #endregion

    #region Coordinate

    public enum CoordinateSystem
    {
        AttackerForward = 0,
        TargetForward = 1,
        AttackerToTarget = 2,
        AttackerToTargetNormalizedUsingAttackerOrigin = 3,
        TargetToAttackerNormalizedUsingTargetOrigin = 4,
        BulletFoward = 5,
        AttackerCampForward = 6,
        TargetCampForward = 7,
        SelfCampForward = 8,        // 左侧
        EnemyCampForward = 9,       // 右侧
        SceneCenterOrigin = 10,
        TargetToAttacker = 11,
        AttackerOriginForward = 12
    }

    #endregion

    #region ActorMove

    // The values are also the skill table's MoveType: AtkStage and MoveBackStage compare them.
    public enum ActorMoveMode
    {
        /// <summary>
        /// An unset or zero MoveType reads as NONE, because that is the enum default.
        /// </summary>
        NONE = 0,
        Normal = 1,
        PresetTime = 2,
        Instant = 3,                // 瞬时
        Fast = 4,
    }

    public enum PointActorMoveTo
    {
        NONE = 0,
        Origin = 1,                 // 原点
        Front = 2,                  // 正面
        Behind = 3,                 // 背面
        Verticle = 4,               // 垂直
        Horizontal = 5,             // 水平
        SceneCenter = 6,            // 场景中心
        TeamCenter = 7,             // 团队中心
    }

    public enum ChangeActorDirMode
    {
        UseScenePointInfo = 0,      // 使用场景表现中场景点配置的朝向
        UseActorId = 1,              // 使用另一个角色的位置
        UseCampForward = 2,         // 使用阵营朝向
        FaceCamera = 3,             // 面对摄像机
    }

    #endregion

    #region MoveBullet

    public enum MoveMode
    {
        /// <summary>
        /// StraightLine is 0, so it is the mode whenever none is set.
        /// </summary>
        StraightLine = 0,
        Parabola = 1,
    }
    #endregion

    #region Actor & Post

    public enum Camp
    {
        /// <summary>
        /// Self and Enemy are 1 and 2, which leaves 0 as NONE, the default for an unset camp.
        /// </summary>
        NONE = 0,
        Self = 1,
        Enemy = 2,
    }

    public enum RolePosMode
    {
        BattlePos = 0,
        WorldPos = 1,
    }

    public enum EffectPlace
    {
        Attacker = 0,
        Hit = 1,
    }

    public enum FixedPosition
    {
        None = 0,
        ActorHeadTop = 1,
        ActorFootBottom = 2,
        ActorChest = 3,
        ActorLeftHand = 4,
        ActorRightHand = 5,
        ActorDoubleHand = 6,
        ActorAtkPoint = 7,
        ActorHitPoint = 8,
        ActorCenter = 9,
        /// <summary>
        /// SIZE evaluates to 10, one past ActorCenter. It equals the number of entries including
        /// None and is not a real position.
        /// </summary>
        SIZE,
    }

    public enum FixedPosMode
    {
        None = 0,
        ActorFixedPos = 1,
        SceneFixedPos = 2,
    }

    public enum FixedScenePosition
    {
        CampCenter = 0,             // 阵营中心
        HorizontalCenter = 1,       // 水平中心
        /// <summary>
        /// SIZE is 2, the count of scene positions above it.
        /// </summary>
        SIZE,
    }

    #endregion

    #region Post

    public enum HarmType
    {
        /// <summary>
        /// The values 0 to 2 are explicit, so Blood is the default when no harm kind is given.
        /// </summary>
        Blood = 0,                  // 气
        Hurt = 1,                   // 伤
        Crit = 2,                   // 暴
    }

    #endregion
}
