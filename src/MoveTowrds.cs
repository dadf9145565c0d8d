/*
 * Walks this object toward target each frame with the walk animation until an Enemy-tagged trigger
 * sets Trig and plays attack3; after that it stops walking and moves car1 toward targetCar.
 */
using UnityEngine;

public class MoveTowrds : MonoBehaviour
{
    public Transform target;
    public float speed;
	public float speed1;
	public Animator anim;
	public bool Trig;
	public Transform car1;
	public Transform targetCar;
	// Use this for initialization
	void Start()
	{
	anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update()
	{
	if (Trig == false) {
			float step = speed * Time.deltaTime;
			anim.Play("walk");
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
			
		}
	
	if(Trig == true ) {
	
			float step1 = speed1 * Time.deltaTime;
			// car1 moves only while layer 0 is in the attack3 state, so it stops once the animator
			// leaves that state.
			if (anim.GetCurrentAnimatorStateInfo (0).IsName ("attack3")) {
				car1.transform.position = Vector3.MoveTowards (car1.transform.position, targetCar.position, step1);						
			
			}

	}
	
	}
	void OnTriggerEnter(Collider col)
	{
	if(col.gameObject.tag == "Enemy"){
			Trig = true;
			anim.Play("attack3");
		}
	}
}
