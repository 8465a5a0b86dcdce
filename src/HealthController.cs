/*
 * Shows the player's health as ten images plus the stored cash total, and runs accelerometer
 * calibration at scene start. Start records the player helicopter's HP as the full value. Each
 * Update compares current HP against it and switches images to the Empty sprite from I10 downward,
 * one image per 10% lost. Sprites are only ever set to Empty and never restored, so the bar can
 * only shrink during the scene.
 */
using UnityEngine;


public class HealthController : MonoBehaviour {
    public UnityEngine.UI.Image I1;
    public UnityEngine.UI.Image I2;
    public UnityEngine.UI.Image I3;
    public UnityEngine.UI.Image I4;
    public UnityEngine.UI.Image I5;
    public UnityEngine.UI.Image I6;
    public UnityEngine.UI.Image I7;
    public UnityEngine.UI.Image I8;
    public UnityEngine.UI.Image I9;
    public UnityEngine.UI.Image I10;

    public Sprite Empty;
    GameObject Heli;
    float TotalHealth;
    public UnityEngine.UI.Text dollars;
    public GameObject CalliberateButton;

    void Awake() {
    }

    void Start() {
        // When the manual calibration setting is stored as 1, the button is hidden and calibration
        // runs at once and again after 0.4 s. In every case it also runs once more after 1 s.
        if (PlayerPrefs.GetInt("manualcalib") == 1) {
            CalliberateButton.SetActive(false);
            Calliberate();
            // Invoke finds the method by its name string, so renaming Calliberate would silently
            // stop these delayed calls.
            Invoke("Calliberate", 0.4f);
        }
        Heli = GameObject.FindGameObjectWithTag("Player");
        // Full health is read only once, here. A later rise in HP would push the percentage above
        // 100, which matches no band.
        TotalHealth = Heli.GetComponent<DamageManager>().HP;
        Invoke("Calliberate", 1);
    }

    public void Calliberate() {
        AccelerometerCalibrator.Calliberate();
    }

    public void back() {
        Application.LoadLevel("mainmenu");
    }

    void Update() {
        // Cash is read from PlayerPrefs again every frame, so a value saved elsewhere shows on the
        // next frame.
        dollars.text = PlayerPrefs.GetInt("cash", 0).ToString();
        if (Heli) {
            // For example, 70 HP of 100 gives 70%, which falls in the 70–80 band and empties I10,
            // I9 and I8. At 96% and above no image changes.
            float percentHealth = ((Heli.GetComponent<DamageManager>().HP) / TotalHealth) * 100;
            if (percentHealth >= 90 && percentHealth < 96) {
                I10.sprite = Empty;
            } else if (percentHealth >= 80 && percentHealth < 90) {
                I10.sprite = Empty;
                I9.sprite = Empty;
            } else if (percentHealth >= 70 && percentHealth < 80) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
            } else if (percentHealth >= 60 && percentHealth < 70) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
            } else if (percentHealth >= 50 && percentHealth < 60) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
            } else if (percentHealth >= 40 && percentHealth < 50) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
                I5.sprite = Empty;
            } else if (percentHealth >= 30 && percentHealth < 40) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
                I5.sprite = Empty;
                I4.sprite = Empty;
            } else if (percentHealth >= 20 && percentHealth < 30) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
                I5.sprite = Empty;
                I4.sprite = Empty;
                I3.sprite = Empty;
            } else if (percentHealth >= 10 && percentHealth < 20) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
                I5.sprite = Empty;
                I4.sprite = Empty;
                I3.sprite = Empty;
                I2.sprite = Empty;
            } else if (percentHealth >= 2 && percentHealth < 10) {
                I10.sprite = Empty;
                I9.sprite = Empty;
                I8.sprite = Empty;
                I7.sprite = Empty;
                I6.sprite = Empty;
                I5.sprite = Empty;
                I4.sprite = Empty;
                I3.sprite = Empty;
                I2.sprite = Empty;
                I1.sprite = Empty;
            }
        } else {
            // A destroyed helicopter fails the Unity null check above, so all ten images are
            // emptied.
            I10.sprite = Empty;
            I9.sprite = Empty;
            I8.sprite = Empty;
            I7.sprite = Empty;
            I6.sprite = Empty;
            I5.sprite = Empty;
            I4.sprite = Empty;
            I3.sprite = Empty;
            I2.sprite = Empty;
            I1.sprite = Empty;
        }
    }
}
