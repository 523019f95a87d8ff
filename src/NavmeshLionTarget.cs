/*
 * Moves a lion toward target on the NavMesh. The destination is refreshed every frame. After
 * runTime, a living lion (speed not 0) gets speed 3.5 and the run animation. After 10 seconds the
 * lion may attack once, when its remaining path is within AttackingDistance. The attack plays
 * jumpAttack and a sound; half a second later it sets StaticScript.Attacked and blends in bite.
 * Each step is skipped once the hit scripts have set speed to 0.
 */
using UnityEngine;
using System.Collections;

public class NavmeshLionTarget : MonoBehaviour {

public NavMeshAgent navMeshAgent;
public Transform target;
public bool stop;

    private Animation lionAnim;
    private bool checker;
    private bool distanceChecker;
    private int screenCount;

    public float AttackingDistance;
    public float runTime;
    public AudioSource lionAttacked;
    public AudioSource lionDie;

    // Use this for initialization
    void Start () {
        screenCount = 0;
        distanceChecker = false;
        checker = true;

        if (stop){
            navMeshAgent.Stop();
        }

        navMeshAgent.destination = target.position;

        lionAnim = gameObject.GetComponent<Animation>();

        StartCoroutine(distanceCheckerWaiter(10f));
        StartCoroutine(runWaiter(runTime));
    }
	
	// Update is called once per frame
	void Update (){
        navMeshAgent.destination = target.position;

        // distanceChecker stays false for the first 10 seconds, and checker is cleared on the
        // first pass, so only one attack is possible. The speed is checked again inside because a
        // hit can set it to 0 at any time.
        if (distanceChecker && navMeshAgent.remainingDistance <= AttackingDistance && checker){
            checker = false;
            Debug.Log("inside");
             if (gameObject.GetComponent<NavMeshAgent>().speed != 0){
                lionAnim.Play("jumpAttack");
                 lionAttacked.Play();
                
                 if (gameObject.GetComponent<NavMeshAgent>().speed != 0){
                     StartCoroutine(biteWaiter(0.5f));
                 }
             }
        }
	}

    IEnumerator biteWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        // The lion can be shot during the half-second wait, so speed is checked again before the
        // attack reaches StaticScript.Attacked.
        if (gameObject.GetComponent<NavMeshAgent>().speed != 0){
            StaticScript.Attacked = true;
            lionAnim.Blend("bite");
        }
    }

    IEnumerator distanceCheckerWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        distanceChecker = true;
    }

    IEnumerator runWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        // A lion whose speed is already 0 is dead, so it is not made to run again.
        if (gameObject.GetComponent<NavMeshAgent>().speed != 0){
            gameObject.GetComponent<NavMeshAgent>().speed = 3.5f;
            lionAnim.Blend("run");
        }
        
    }
}
