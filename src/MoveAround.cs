/*
 * Moves the object toward target_one until it is within 1 unit, then toward target_two. On
 * reaching target_two both flags are cleared, so it heads back to target_one and keeps shuttling
 * between the two.
 */
using UnityEngine;

public class MoveAround : MonoBehaviour {

	public Transform target_one;
	public Transform target_two;
	public Transform targetV;
	public float speed;
	private bool target;
	private bool target2;
	private float distance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!target && !target2){
			distance = Vector3.Distance(transform.position,target_one.position);
			// Each frame moves at most speed times deltaTime, so the pace does not depend on frame
			// rate.
			if(distance>1){float mymove = speed * Time.deltaTime; transform.position = Vector3.MoveTowards(transform.position,target_one.position,mymove);}
			else{
				target = true;
			}
		}
		else if(target && !target2){
			distance = Vector3.Distance(transform.position,target_two.position);
			if(distance>1){float mymove2 = speed * Time.deltaTime; transform.position = Vector3.MoveTowards(transform.position,target_two.position,mymove2);}
			else{
				target = false;
				target2 = false;
			}
		}
	}
}
