/*
 * Abstract Action subtype with no members of its own; the scene actions derive from it.
 */
using System;
using Battle;

namespace Battle
{
    public abstract class SceneAction : Action
    {
        protected SceneAction()
        {
        }
    }
}
