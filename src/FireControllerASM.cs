/*
 * Drives a twin-gun turret with an on-screen missile button and an on-screen gun button, both fed
 * by touch events from the shared TouchHandler. Update aims the turret and both launchers at the
 * crosshair, finds a firing direction by ray cast, and measures how far the turret points away
 * from its parent's forward. Gun touches fire only while that angle is within 22°. Gun shots
 * alternate between the left and right launchers with a 0.4 s cooldown, and each button swaps to a
 * slightly larger rectangle while it is touched and back again on release.
 */
using UnityEngine;

public class FireControllerASM : MonoBehaviour {
    public WeaponLauncher mesileLauncher;
    public Transform Crosshair;
    public GameObject bullet;
    /// <summary>
    /// Time of the last gun shot, compared with Time.time to enforce the 0.4 s gun cooldown.
    /// </summary>
    private float t;
    /// <summary>
    /// RectFire and RectFireM are the gun and missile rectangles currently drawn and hit-tested.
    /// Each is switched between its ...N rest rectangle and its ...P touched rectangle.
    /// </summary>
    private Rect RectFire;
    private Rect RectFireN;
    private Rect RectFireP;
    private Rect RectFireM;
    private Rect RectFireMN;
    private Rect RectFireMP;
    public Texture Fire;
    public Texture FireRocket;
    private Vector3 bulletDirection;
    public Transform Rightlauncher;
    public Transform Leftlauncher;
    /// <summary>
    /// Launcher the next gun shot leaves from. Update also uses it to compute bulletDirection, so
    /// the aim is measured from the barrel that is about to fire.
    /// </summary>
    public Transform launcher;
    private float angle;
    public float FireForce;
    private int shots;
    public GUISkin guiSkin;
    private int mesileFID = -1;

    void OnDestroy()
    {
        
    }

    void Start() {
        launcher = Leftlauncher;
        t = Time.time;
        // Sizes scale with Screen.height and x positions with Screen.width. On a 1920×1080 screen
        // RectFireMN sits at x 1248, y 939.6 and measures 216 × 140.4.
        RectFireMN = new Rect(Screen.width * 0.65f, Screen.height * 0.870f, Screen.height * 0.20f, Screen.height * 0.130f);
        RectFireMP = new Rect(Screen.width * 0.65f, Screen.height * 0.868f, Screen.height * 0.21f, Screen.height * 0.130f);
        RectFireM = RectFireMN;

        RectFireN = new Rect(Screen.width * 0.88f, Screen.height * 0.475f, Screen.height * 0.20f, Screen.height * 0.16f);
        RectFireP = new Rect(Screen.width * 0.87f, Screen.height * 0.475f, Screen.height * 0.22f, Screen.height * 0.154f);
        RectFire = RectFireN;
        TouchHandler.stimulateMouseTouches = true;
        TouchHandler.SharedHandler().onTouchesBegin += Begin;
        TouchHandler.SharedHandler().onTouchesEnded += Ended;
        TouchHandler.SharedHandler().onTouchesCancelled += Cancelled;
        TouchHandler.SharedHandler().onTouchesMoved += Moved;
        TouchHandler.SharedHandler().onTouchesStationary += Stationary;
    }

    void Begin(int fid , Vector2 pos){
        // In Begin the missile and gun checks are separate ifs, so a position inside both
        // rectangles triggers both. Moved and Stationary use else-if instead.
        if (RectFireM.Contains(pos)&&!Pause.paused){ 
            // Each matching touch event calls Shoot, and this class adds no delay between calls,
            // so a touch held in Stationary or Moved can call it on every event.
            mesileLauncher.Shoot();
            RectFireM = RectFireMP;
        }
        if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            // The button already shows as pressed when the shot is skipped. With a shot at t =
            // 10.0, touches before Time.time 10.4 return without firing.
            if (t + 0.4f > Time.time) {
                return;
            }
            // Both branches are the same apart from the launcher picked next. At shots = 0 the
            // shot leaves from Leftlauncher (set in Start) and Right is picked; at shots = 1 it
            // leaves from Right and Left is picked again.
            if (shots % 2 == 0) {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                // A zero direction means the ray cast in Update hit nothing, so a fixed 15000
                // force is applied along the turret's forward.
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    // bulletDirection is not normalised, so the force grows with distance to the
                    // hit point: 100 units away with FireForce 50 gives a force of 5000.
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Rightlauncher;
            } else {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Leftlauncher;
            }
        }
        
    }
    void Stationary(int fid , Vector2 pos){
        if (RectFireM.Contains(pos)&&!Pause.paused){ 
            RectFireM = RectFireMP;
            mesileLauncher.Shoot();
        }
        else if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            if (t + 0.4f > Time.time) {
                return;
            }
            if (shots % 2 == 0) {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Rightlauncher;
            } else {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Leftlauncher;
            }
        }
        else{
            // A touch outside both buttons puts back both rest rectangles, so sliding off a button
            // releases it.
            RectFireM = RectFireMN;
            RectFire = RectFireN;
        }
    }
    void Ended(int fid , Vector2 pos){
        RectFireM = RectFireMN;
        RectFire = RectFireN;
    }
    void Cancelled(int fid , Vector2 pos){
        RectFireM = RectFireMN;
        RectFire = RectFireN;
    }
    void Moved(int fid , Vector2 pos){
        if (RectFireM.Contains(pos)&&!Pause.paused) 
        { RectFireM = RectFireMP;
            mesileLauncher.Shoot();
        }
        else if (RectFire.Contains(pos) && angle >= 0 && angle <= 22&&!Pause.paused) {
            RectFire = RectFireP;
            if (t + 0.4f > Time.time) {
                return;
            }
            if (shots % 2 == 0) {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Rightlauncher;
            } else {
                if (PlayerPrefs.GetInt("sound", 1) == 1) {
                    audio.Play();
                }
                GameObject bullet1 =  (GameObject)Instantiate(bullet, launcher.position, launcher.rotation);
                if (bulletDirection == Vector3.zero) {
                    bullet1.rigidbody.AddForce(transform.forward * 15000);
                } else {
                    bullet1.rigidbody.AddForce(bulletDirection * FireForce);
                }
                t = Time.time;
                shots++;
                launcher = Leftlauncher;
            }
        }
        else{ RectFireM = RectFireMN;
            RectFire = RectFireN;}
    }

    void Update() {
        transform.LookAt(Crosshair);
        Rightlauncher.LookAt(Crosshair);
        Leftlauncher.LookAt(Crosshair);
        RaycastHit hit;

        if (Physics.Raycast(Crosshair.position, -Crosshair.forward, out hit)) {
            Debug.DrawLine(Crosshair.position, hit.point, Color.red);
            bulletDirection = hit.point - launcher.position;
        } else {
            bulletDirection = Vector3.zero;
        }
        float cosAngle = Vector3.Dot(transform.forward, transform.parent.forward);
        // Dividing by both magnitudes turns the dot product into a cosine. For example, cos 0.927
        // gives an angle near 22°, the edge of the firing window.
        cosAngle /= transform.forward.magnitude * transform.parent.forward.magnitude;
        angle = Mathf.Acos(cosAngle) * 180 / Mathf.PI;
        if (angle >= 0 && angle <= 22) {
            Crosshair.gameObject.renderer.enabled = true;
        } else {
            Crosshair.gameObject.renderer.enabled = false;
        }
    }

    void OnGUI() {
        GUI.skin = guiSkin;
        // Integer division: a screen 1920 pixels wide gives the ammo label a font size of 54.
        guiSkin.customStyles[0].fontSize = Screen.width / 35;
        if (!Pause.paused) {
            GUI.DrawTexture(RectFireM, Fire);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.height * 0.92f, Screen.width * 0.25f, Screen.height * 0.25f),mesileLauncher.Ammo.ToString(), guiSkin.customStyles[0]);
            GUI.DrawTexture(RectFire, FireRocket);
        }
    }
}
