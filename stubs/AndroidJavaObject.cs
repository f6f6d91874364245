// Stand-in for Unity's bridge to the Android side and its billing: a call is logged and nothing is paid,
// since no Android side is here to call StorePage.CoinsBought back.
using System;

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		private readonly string className;

		public AndroidJavaObject(string className) {
			this.className = className;
		}

		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void Call(string methodName, params object[] args) {
			Debug.Log("android: " + className + "." + methodName + "(" + string.Join(", ", args) + ") asked; unpaid");
		}

		public void Dispose() {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}
	}
}
