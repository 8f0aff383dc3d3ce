// A plain stand-in for the PlayMaker FSM add-on: string variables, and the events sent, for the host to read.
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class PlayMakerFSM : UnityEngine.MonoBehaviour
{
	public FsmVariables FsmVariables = new();
	public readonly List<string> events = new();
	public void SendEvent(string eventName) => events.Add(eventName);
}

namespace HutongGames.PlayMaker
{
	public class FsmString
	{
		public string Value;
	}

	public class FsmVariables
	{
		readonly Dictionary<string, FsmString> strings = new();
		public FsmString GetFsmString(string name) => strings.TryGetValue(name, out var s) ? s : strings[name] = new();
	}
}
