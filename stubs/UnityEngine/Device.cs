// Engine stand-in for the device: vibration, and Android's Java objects, where an intent keeps what it is given and startActivity prints it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Handheld
	{
		public static void Vibrate() => Debug.Log("Handheld.Vibrate: the phone vibrates");
	}

	public class AndroidJavaObject
	{
		readonly string className;
		readonly List<string> given = new List<string>();
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		// A Java constant stands for itself by name; any other static is a new object.
		public T GetStatic<T>(string fieldName) => (T)(typeof(T) == typeof(string) ? fieldName : (object)new AndroidJavaObject(className + "." + fieldName));
		// A setter keeps what it is given and returns its object, as Intent's do.
		public T Call<T>(string methodName, params object[] args)
		{
			given.Add(methodName + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}
		public void Call(string methodName, params object[] args) => Debug.Log(className + "." + methodName + ": " + string.Join(", ", args));
		public override string ToString() => className + " " + string.Join(" ", given);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
