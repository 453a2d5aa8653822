/*
 * Spins the object about its Z axis at 80 degrees per second.
 */
using UnityEngine;

public class GoRound : MonoBehaviour {


	public void Start () {
	
	}
	
	public void FixedUpdate () {

		transform.Rotate(0,0,Time.deltaTime*80);
	}
}
