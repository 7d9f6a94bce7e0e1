// Stand-in for the Unity engine's Java bridge (not the engine itself) and for the game's Android
// activity behind it, which is not here either: the activity keeps each call, and its billing
// answers every payRequest unpaid.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public virtual void Call(string methodName, params object[] args) { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		/// <summary>UnityPlayer's currentActivity is the activity stand-in.</summary>
		public T GetStatic<T>(string fieldName)
		{
			return className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)AndroidActivity.current : default(T);
		}
	}

	public class AndroidActivity : AndroidJavaObject
	{
		public static AndroidActivity current = new AndroidActivity();
		/// <summary>The object that receives Android's messages.</summary>
		public static string RECEIVER = "AndroidMessage";

		/// <summary>Each call, as method(arguments).</summary>
		public List<string> calls = new List<string>();
		bool paid;

		/// <summary>For a test alone: billing answers paid from now on.</summary>
		public void answerPaid()
		{
			paid = true;
		}

		/// <summary>A payRequest is answered at once, as UnitySendMessage would: failPay, or successPay once a test set it.</summary>
		public override void Call(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "payRequest") {
				GameObject receiver = Engine.find(RECEIVER);
				if (receiver != null) {
					receiver.SendMessage(paid ? "successPay" : "failPay", args[0]);
				}
			}
		}
	}
}
