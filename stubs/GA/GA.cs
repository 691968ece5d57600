// Stand-in: a small replacement of the GameAnalytics SDK's GA.API.Design calls, written for this project's scripts; not the SDK's code.
// Design events are kept in a list and logged; nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

public static class GA
{
	public static class API
	{
		public static class Design
		{
			public static readonly List<string> Events = new List<string>();

			public static void NewEvent(string eventName)
			{
				Events.Add(eventName);
				Debug.Log("GA design event: " + eventName);
			}
		}
	}
}
