/*
 * Passes a message straight on to Debug.Log.
 */
using UnityEngine;

public class SALogger {

	public static void Log (string message) {
		Debug.Log(message);
	}
}
