// Stand-in for the Android side that StoreLogic reaches through
// AndroidJavaClass("com.unity3d.player.UnityPlayer").currentActivity. It records each call.
// onBuyCoin is billing: it answers unpaid and never adds coins. onFirstBuy and onNewHand are
// only recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static List<string> gCalls = new List<string>();

		public void Call(string methodName, params object[] args)
		{
			gCalls.Add(methodName);
			Debug.Log("[android] " + methodName + (methodName == "onBuyCoin" ? ": unpaid" : string.Empty));
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
	}
}
