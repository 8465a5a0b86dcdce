/*
 * Keeps a list of cameras in which each camera appears only once.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlightView : MonoBehaviour {
	
	public List<Camera> Cameras = new List<Camera>();
	
	public void AddCamera (Camera cam) {
		if (!Cameras.Contains(cam)) {
			Cameras.Add(cam);
		}
	}
}
