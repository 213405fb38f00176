/*
 * Bobs the object up and down within 0.05 of its starting y at 0.05 units per second, starting
 * from a random offset in that range.
 */
using UnityEngine;

public class MiniWaterMovement : MonoBehaviour {

	Vector3 MyInitTransform;
	float counter;
	bool Descendo;

	void Start () {
		
		MyInitTransform = transform.position;
		counter = Random.Range (-0.05f, 0.05f);
		counter += MyInitTransform.y;

		Descendo = true;
	}
	
	void Update () {
		if (Descendo == true) {
			// The bound is checked before moving, so y may pass the limit by one frame's step
			// before turning.
			if (counter < MyInitTransform.y - 0.05f) {
				Descendo = false;
			} else {
				counter -= Time.deltaTime / 20;
				transform.position = new Vector3 (transform.position.x, counter, transform.position.z);
			}
		} else {
			if (counter > MyInitTransform.y + 0.05f) {
				Descendo = true;
			} else {
				counter += Time.deltaTime / 20;
				transform.position = new Vector3 (transform.position.x, counter, transform.position.z);
			}
		}
	}
}
