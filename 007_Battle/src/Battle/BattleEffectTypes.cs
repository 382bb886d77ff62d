namespace Battle
{
    /// <summary>
    /// A battle config record that loads itself from the binary config stream.
    /// </summary>
    public interface IBinWriteRead
    {
        void Read(System.IO.BinaryReader br);
    }

    /// <summary>
    /// The kind of sub effect, picked in the editor on SubEffectCfg.
    /// </summary>
    public enum SubEffectType
    {
    }

    /// <summary>
    /// The battle camera's motion blur; BattleCamera only switches it on and off.
    /// </summary>
    public class BattleMotionBlur : UnityEngine.MonoBehaviour
    {
    }
}
