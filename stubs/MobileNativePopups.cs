// Stand-in for the native popups plugin: it prints the one-button alert and takes its button's tap at once.
using System;
using UnityEngine;

namespace TheNextFlow.UnityPlugins {
	public class MobileNativePopups {
		public static void OpenAlertDialog(string title, string message, string cancel, Action onCancel) {
			Debug.Log("alert: " + title + " | " + message + " [" + cancel + "]");
			onCancel();
		}
	}
}
