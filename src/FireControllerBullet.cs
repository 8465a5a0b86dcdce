/*
 * A single-gun version of the same touch firing. One on-screen button fires bullets from this
 * object's own position toward the point the crosshair's ray cast hits, but only while the gun
 * points within 22° of its parent's forward. A new touch on the button fires at once, while a
 * touch held or dragged on it repeats every 0.2 s.
 */
using UnityEngine;

public class FireControllerBullet : MonoBehaviour {
    public Transform Crosshair;
    public GameObject bullet;
    /// <summary>
    /// Time of the last shot. Moved and Stationary read it for the 0.2 s repeat delay; Begin
    /// ignores it.
    /// </summary>
    private float t;
    private Rect RectFire;
    private Rect RectFireN;
    private Rect RectFireP;
    public Texture Fire;
    private Vector3 bulletDirection;
    private float angle;
    public float FireForce;
    void Start() {
        t = Time.time;
        // On a 1920×1080 screen the rest button sits at x 1632, y 831.6 and measures 216 × 205.2.
        RectFireN = new Rect(Screen.width * 0.85f, Screen.height * 0.77f, Screen.height * 0.20f, Screen.height * 0.19f);
        RectFireP = new Rect(Screen.width * 0.838f, Screen.height * 0.765f, Screen.height * 0.22f, Screen.height * 0.195f);
        RectFire = RectFireN;
        TouchHandler.stimulateMouseTouches = true;
        TouchHandler.SharedHandler().onTouchesBegin += Begin;
        TouchHandler.SharedHandler().onTouchesEnded += Ended;
        TouchHandler.SharedHandler().onTouchesCancelled += Cancelled;
        TouchHandler.SharedHandler().onTouchesMoved += Moved;
        TouchHandler.SharedHandler().onTouchesStationary += Stationary;
    }

    void Begin(int fid , Vector2 pos){
        // Begin has no cooldown check, so separate quick taps can each fire at once. It still sets
        // t, so a touch held after it waits 0.2 s before firing again.
        if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            if (PlayerPrefs.GetInt("sound", 1) == 1) {
                audio.Play();
            }
            GameObject bullet1 =  (GameObject)Instantiate(bullet, transform.position, transform.rotation);
            // A zero direction means the ray found nothing, so the bullet gets a fixed 15000 force
            // along the gun's forward.
            if (bulletDirection == Vector3.zero) {
                bullet1.rigidbody.AddForce(transform.forward * 15000);
            } else {
                // The direction is the hit point minus the gun position and is not normalised, so
                // the force scales with the distance to the hit point.
                bullet1.rigidbody.AddForce(bulletDirection * FireForce);
            }
            t = Time.time;
        }
    }
    void Ended(int fid , Vector2 pos){
        RectFire = RectFireN;
    }
    void Cancelled(int fid , Vector2 pos){
        RectFire = RectFireN;
    }
    void Moved(int fid , Vector2 pos){
        if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            // With the last shot at t = 5.0, a held touch fires again on the first event at or
            // after Time.time 5.2.
            if (t + 0.2f > Time.time) {
                return;
            }

            if (PlayerPrefs.GetInt("sound", 1) == 1) {
                audio.Play();
            }
            GameObject bullet1 =  (GameObject)Instantiate(bullet, transform.position, transform.rotation);
            if (bulletDirection == Vector3.zero) {
                bullet1.rigidbody.AddForce(transform.forward * 15000);
            } else {
                bullet1.rigidbody.AddForce(bulletDirection * FireForce);
            }
            t = Time.time;
        }
        else{RectFire = RectFireN;}
    }
    void Stationary(int fid , Vector2 pos){
        if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            if (t + 0.2f > Time.time) {
                return;
            }

            if (PlayerPrefs.GetInt("sound", 1) == 1) {
                audio.Play();
            }
            GameObject bullet1=  (GameObject)Instantiate(bullet, transform.position, transform.rotation);
            if (bulletDirection == Vector3.zero) {
                bullet1.rigidbody.AddForce(transform.forward * 15000);
            } else {
                bullet1.rigidbody.AddForce(bulletDirection * FireForce);
            }
            t = Time.time;
        }
        else{RectFire = RectFireN;}
    }

    void OnDestroy()
    {
    }

    void Update() {
        transform.LookAt(Crosshair);
        RaycastHit hit;

        if (Physics.Raycast(Crosshair.position, -Crosshair.forward, out hit)) {
            Debug.DrawLine(Crosshair.position, hit.point, Color.red);
            bulletDirection = hit.point - transform.position;
        } else {
            bulletDirection = Vector3.zero;
        }
        float cosAngle = Vector3.Dot(transform.forward, transform.parent.forward);
        cosAngle /= transform.forward.magnitude * transform.parent.forward.magnitude;
        // Acos of the normalised dot product gives the angle in degrees. The same 0–22° window
        // gates both firing and whether the crosshair is shown.
        angle = Mathf.Acos(cosAngle) * 180 / Mathf.PI;
        if (angle >= 0 && angle <= 22) {
            Crosshair.gameObject.renderer.enabled = true;
        } else {
            Crosshair.gameObject.renderer.enabled = false;
        }
    }

    void OnGUI() {
        if (!Pause.paused) {
            GUI.DrawTexture(RectFire, Fire);
        }
    }
}
