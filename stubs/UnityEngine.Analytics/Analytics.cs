// Stand-in for Unity Analytics (UnityEngine.Analytics): a custom event is printed, not sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string values = "";
			if (eventData != null)
			{
				foreach (KeyValuePair<string, object> pair in eventData)
				{
					values += " " + pair.Key + "=" + pair.Value;
				}
			}
			Debug.Log("Analytics: event " + customEventName + values);
		}
	}
}
