/*
 * Takes a second parent event in and returns the resulting end event.
 */
namespace Battle
{
	public class InOutParamEndEvent
	{
		public Event anotherParentEvt;
		public Event endEvt;
	}
}
