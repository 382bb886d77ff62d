/*
 * Hands out the next action tree and can restore its own state.
 */
namespace Battle
{
    public interface IBattleCommandCenter
    {
        ActionTree GetNextActionTree();

        void Restore();
    }
}
