/*
 * Turns the object about its Y axis at 40 degrees per second.
 */
using UnityEngine;

public class GoRoundTruck : MonoBehaviour {


	public void FixedUpdate () {

		transform.Rotate(0,Time.deltaTime*40,0);

	}
}
