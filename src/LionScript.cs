using UnityEngine;
using System.Collections;

/// <summary>
/// Body hitbox of a lion. A bullet here kills the lion without adding to headShoot.
/// </summary>
public class LionScript : MonoBehaviour {

    public GameObject Lion;

    private Animation lionAnim;

	// Use this for initialization
	void Start () {
        lionAnim = Lion.gameObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {

	}

    void OnTriggerStay(Collider col)
    {
        // A hit counts only during a shot while the shared triggerChecker is open, and only on a
        // living lion (speed not 0), so a dead one is not killed again. This script reads the flag
        // but does not clear it.
        if (StaticScript.isShoot && StaticScript.triggerChecker && col.tag == "Bullet" && Lion.gameObject.GetComponent<NavMeshAgent>().speed != 0){
            Debug.Log("Deer");
            Handheld.Vibrate();
            // Speed 0 marks the lion as dead. NavmeshLionTarget checks it before attacking, biting
            // or starting to run, and both hit boxes before a hit.
            Lion.gameObject.GetComponent<NavMeshAgent>().speed = 0;
            Lion.gameObject.GetComponent<NavmeshLionTarget>().lionDie.Play();
            //Blood
            transform.GetChild(0).gameObject.SetActive(true);
            StartCoroutine(bloodWaiter(1f));

            Debug.Log("body");
            StaticScript.deerCount--;
            StaticScript.deerCountToView++;

            Debug.Log("body 1");
            lionAnim.Play("death");
            // Deactivates the lion after 4 seconds, leaving time for the death animation.
            StartCoroutine(deadWaiter(4f));
        }
    }

    IEnumerator deadWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        Lion.SetActive(false);
    }

    IEnumerator bloodWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);
        //Disable Blood
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
