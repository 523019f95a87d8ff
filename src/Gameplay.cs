/*
 * Opens a one-second hit window on this object's trigger. While a shot is in progress and the
 * shared StaticScript.triggerChecker is open, the first collider staying inside closes the flag,
 * logs a head or body hit by the collider's tag, and starts a coroutine that reopens the flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Gameplay : MonoBehaviour {

    public Text bodyShootText;
    public Text headShootText;
    public AudioSource headShotSound;
    public AudioSource bodyShotSound;
    public GameObject headShotAnim;

    // Use this for initialization
    void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {
       
	}

    void OnTriggerStay(Collider col){
        // Any collider closes the flag, whatever its tag, so every script that checks
        // triggerChecker sees it closed until triggerCheckerWaiter sets it back to true one second
        // later.
        if (StaticScript.isShoot && StaticScript.triggerChecker){
            StaticScript.triggerChecker = false;
           
            if (col.tag == "Head"){
               
                Debug.Log("HeadShot");
            }
            if (col.tag == "Body"){
               
                Debug.Log("BodyShot");
            }

            StartCoroutine(triggerCheckerWaiter(1f));
        }
    }

    IEnumerator triggerCheckerWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        StaticScript.triggerChecker = true;
    }

    IEnumerator headShotAnimWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        headShotAnim.SetActive(false);
    }
}
