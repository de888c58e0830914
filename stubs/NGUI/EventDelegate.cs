// Stand-in for NGUI's EventDelegate: a callback kept in a list (onChange, onFinished) and run when
// the event happens.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	/// Runs the callback; false when there is none.
	public bool Execute()
	{
		if (callback == null) return false;
		callback();
		return true;
	}

	/// Runs every delegate of the list, in order. The list is copied first, so a callback may add
	/// to or remove from it.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
		{
			if (del != null) del.Execute();
		}
	}
}
