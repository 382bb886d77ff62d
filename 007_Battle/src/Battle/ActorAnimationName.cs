namespace Battle
{
    /// <summary>
    /// Names of the actor animation clips that the battle code plays by name.
    /// </summary>
    public static class ActorAnimationName
    {
        public const string Idle = "Idle";
        public const string Run = "Run";
        public const string Dizzy = "Dizzy";
    }
}
