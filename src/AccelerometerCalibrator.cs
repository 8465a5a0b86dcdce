using UnityEngine;

public class AccelerometerCalibrator {

	static Vector3 rest;

	/// <summary>
	/// The present tilt becomes the rest position.
	/// </summary>
	public static void Calliberate () {
		rest = Input.acceleration;
	}

	public static Vector3 CalliberatedInput {
		get { return Input.acceleration - rest; }
	}
}
