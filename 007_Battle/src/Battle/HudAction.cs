/*
 * Base for actions that work on the battle HUD; it adds nothing to Action.
 */
using System;

namespace Battle
{
	public abstract class HudAction : Action
	{
	}
}
