/*
 * Reads the stored "HeliNum" value (default 1, so Appache) to choose which of five helicopter
 * objects to enable, then applies saved upgrade values for top speed, hit points and missile
 * capacity to that helicopter. Each stored value falls back to what the component already holds,
 * so a helicopter with no saved upgrade keeps its scene settings. The other helicopters are not
 * touched here and keep the active state they were placed with, and any number outside 1–5
 * activates none of them.
 */
using UnityEngine;

public class CurrentHeliActivation : MonoBehaviour {
    public GameObject Appache;
    public GameObject Tiger;
    public GameObject Cobra;
    public GameObject Havoc;
    public GameObject Mi17;

    /// <summary>
    /// Runs in Awake so the upgraded values are in place before other scripts read them in Start,
    /// for example HealthController, which records full HP in its Start.
    /// </summary>
    void Awake() {
        int current = PlayerPrefs.GetInt("HeliNum", 1);
        if (current == 1) {
            Appache.SetActive(true);
            // speedmax goes through an int cast to serve as the default, so a fractional speed
            // such as 42.5 becomes 42 whenever no upgrade is saved.
            Appache.GetComponent<HeliController>().speedmax = PlayerPrefs.GetInt("AppcheTopSpeed",(int)Appache.GetComponent<HeliController>().speedmax);
            Appache.GetComponent<DamageManager>().HP = PlayerPrefs.GetInt("AppcheHP",Appache.GetComponent<DamageManager>().HP);
            Appache.GetComponentInChildren<WeaponLauncher>().Ammo = PlayerPrefs.GetInt("AppcheMissleCapacity",Appache.GetComponentInChildren<WeaponLauncher>().Ammo);
        } else if (current == 2) {
            Tiger.SetActive(true);
            Tiger.GetComponent<HeliController>().speedmax = PlayerPrefs.GetInt("TigerTopSpeed",(int)Tiger.GetComponent<HeliController>().speedmax);
            Tiger.GetComponent<DamageManager>().HP = PlayerPrefs.GetInt("TigerHP",Tiger.GetComponent<DamageManager>().HP);
            Tiger.GetComponentInChildren<WeaponLauncher>().Ammo = PlayerPrefs.GetInt("TigerMissleCapacity",Tiger.GetComponentInChildren<WeaponLauncher>().Ammo);
        } else if (current == 3) {
            Cobra.SetActive(true);
            Cobra.GetComponent<HeliController>().speedmax = PlayerPrefs.GetInt("CobraTopSpeed",(int)Cobra.GetComponent<HeliController>().speedmax);
            Cobra.GetComponent<DamageManager>().HP = PlayerPrefs.GetInt("CobraHP",Cobra.GetComponent<DamageManager>().HP);
            Cobra.GetComponentInChildren<WeaponLauncher>().Ammo = PlayerPrefs.GetInt("CobraMissleCapacity",Cobra.GetComponentInChildren<WeaponLauncher>().Ammo);
        } else if (current == 4) {
            Havoc.SetActive(true);
            Havoc.GetComponent<HeliController>().speedmax = PlayerPrefs.GetInt("HavocTopSpeed",(int)Havoc.GetComponent<HeliController>().speedmax);
            Havoc.GetComponent<DamageManager>().HP = PlayerPrefs.GetInt("HavocHP",Havoc.GetComponent<DamageManager>().HP);
            Havoc.GetComponentInChildren<WeaponLauncher>().Ammo = PlayerPrefs.GetInt("HavocMissleCapacity",Havoc.GetComponentInChildren<WeaponLauncher>().Ammo);
        } else if (current == 5) {
            Mi17.SetActive(true);
            Mi17.GetComponent<HeliController>().speedmax = PlayerPrefs.GetInt("Mi17TopSpeed",(int)Mi17.GetComponent<HeliController>().speedmax);
            Mi17.GetComponent<DamageManager>().HP = PlayerPrefs.GetInt("Mi17HP",Mi17.GetComponent<DamageManager>().HP);
            Mi17.GetComponentInChildren<WeaponLauncher>().Ammo = PlayerPrefs.GetInt("Mi17MissleCapacity",Mi17.GetComponentInChildren<WeaponLauncher>().Ammo);
        }
    }

    void Update() {

    }
}
