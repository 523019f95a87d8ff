/*
 * Moves a non-lion animal toward target on the NavMesh: the destination follows target every
 * frame, and after runTime the speed becomes runSpeed and the run animation is blended in. After 5
 * seconds, coming within 2.2 units of path distance only logs once; nothing else follows from it.
 */
using UnityEngine;
using System.Collections;

public class NavmeshTarget : MonoBehaviour {

	public NavMeshAgent navMeshAgent;
	public Transform target;
	public bool stop;
  
    private Animation animalAnim;
    private bool checker;
    private bool distanceChecker;

    public float runTime;
    public float runSpeed;

    // Use this for initialization
    void Start () {
        distanceChecker = false;
        checker = true;

		if (stop){
			navMeshAgent.Stop();	
		}

		navMeshAgent.destination = target.position;


        animalAnim = gameObject.GetComponent<Animation>();               

        StartCoroutine(runWaiter(runTime));
        StartCoroutine(distanceCheckerWaiter(5f));
    }
	
	// Update is called once per frame
	void Update (){
        navMeshAgent.destination = target.position;

        //Attacked
        if (distanceChecker && navMeshAgent.remainingDistance <= 2.2 && checker){
            checker = false;
            Debug.Log("inside");
        }
	}

    IEnumerator distanceCheckerWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        distanceChecker = true;
    }

    IEnumerator runWaiter(float waitTime){
        yield return new WaitForSeconds(waitTime);

        gameObject.GetComponent<NavMeshAgent>().speed = runSpeed;
        animalAnim.Blend("run");

    }
}
