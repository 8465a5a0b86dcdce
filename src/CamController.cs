/*
 * Tilts the camera toward device input each frame by smoothing the rotation held in rot toward 45°
 * of pitch, 70° of yaw and 50° of roll per unit of input.
 */
using UnityEngine;

public class CamController : MonoBehaviour {
    Vector3 rot;
    Vector3 input;

	void Start () {
        rot = transform.localEulerAngles;
	}
	
	void Update () {
        
        input =  Application.platform == RuntimePlatform.Android ? AccelerometerCalibrator.CalliberatedInput : new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);

        // LerpAngle covers a fraction of the remaining angle each frame: at 60 fps with input.y =
        // 1 the factor is about 0.029, so the first frame turns pitch roughly 1.3° toward 45°.
        rot.x = Mathf.LerpAngle(rot.x, input.y * 45, Time.deltaTime * 1.75f);
        rot.y = Mathf.LerpAngle(rot.y, input.x * 70, Time.deltaTime * 1.5f);
        rot.z = Mathf.LerpAngle(rot.z, input.x * 50, Time.deltaTime * 1.5f);
        transform.localEulerAngles = rot;
	}
}
