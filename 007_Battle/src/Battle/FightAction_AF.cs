namespace Battle
{
    /// <summary>
    /// Action flags (Action.flag) that BattleGlobal's allowed-flag table lets run.
    /// </summary>
    public static class FightAction_AF
    {
        /// <summary>The flag CameraCfg stamps on the close-up camera actions it builds.</summary>
        public const int CameraSpecialMove = 100;
    }
}
