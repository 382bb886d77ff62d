// Stand-in for NGUI: EventDelegate, a callback given either as a delegate or as a target and a method name.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public MonoBehaviour target;
	public string methodName;
	Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call) { mCallback = call; }

	public bool Execute()
	{
		if (mCallback != null) { mCallback(); return true; }
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		// Bound by name like the engine's messages: any visibility, no parameters.
		MethodInfo mi = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (mi == null) return false;
		mi.Invoke(mi.IsStatic ? null : target, null);
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A copy, so a callback may change the list.
		foreach (EventDelegate del in list.ToArray())
			if (del != null) del.Execute();
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static EventDelegate Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (!list.Contains(ev)) list.Add(ev);
		return ev;
	}
}
