/*
 * Animates a walking minion. Start plays a body clip chosen by the clone's exact name, and the
 * public methods switch the direction animator between walking clips and still sprites. Left and
 * right share one clip; left is made by making the x scale negative, and every other method forces
 * it positive so the flip never lingers. Stopping disables the direction animator so it cannot
 * replace the still sprite that was just set. The object destroys itself on END and whenever it is
 * disabled.
 */
using UnityEngine;

public class MiniWalkingMinions : MonoBehaviour {

	public Animator anim, Directionanim;

	public Sprite StopBack, StopFront;

	// Use this for initialization
	void Start () {

		// Names must match exactly, including the (Clone) suffix added by Instantiate; any other
		// name plays no body clip here.
		if (this.name == "Minion1 - SalesMan(Clone)") {
			anim.Play ("SalesMan");
		} else if (this.name == "Minion2 - BlackSmith(Clone)") {
			anim.Play ("BlackSmith");
		} else if (this.name == "Minion3 - Casa(Clone)") {
			anim.Play ("Casa");
		} else if (this.name == "Minion4 - Ver Mar(Clone)") {
			anim.Play ("Mar");
		}
	}

	public void StopToBack () {

		Directionanim.enabled = false;
		Directionanim.gameObject.GetComponent <SpriteRenderer>().sprite = StopBack;
		Directionanim.gameObject.transform.localScale = new Vector3 (Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);

	}

	public void StopToFront () {
	
		Directionanim.enabled = false;
		Directionanim.gameObject.GetComponent <SpriteRenderer>().sprite = StopFront;
		Directionanim.gameObject.transform.localScale = new Vector3 (Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);
	}

	public void RunLeft () {
		Directionanim.enabled = true;
		Directionanim.Play ("RightLeft");
		Directionanim.gameObject.transform.localScale = new Vector3 (-Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);
	}
	public void RunRight () {
		Directionanim.enabled = true;
		Directionanim.Play ("RightLeft");
		Directionanim.gameObject.transform.localScale = new Vector3 (Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);
	}

	public void RunTop () {
		Directionanim.enabled = true;
		Directionanim.Play ("Top");
		Directionanim.gameObject.transform.localScale = new Vector3 (Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);
	}
	public void RunBot () {
		Directionanim.enabled = true;
		Directionanim.Play ("Bot");
		Directionanim.gameObject.transform.localScale = new Vector3 (Mathf.Abs(Directionanim.gameObject.transform.localScale.x), Directionanim.gameObject.transform.localScale.y, Directionanim.gameObject.transform.localScale.z);
	}

	public void END () {
		Destroy (gameObject);
	}

	/// <summary>
	/// Disabling this component or its object, including through a deactivated parent, removes the
	/// minion for good.
	/// </summary>
	void OnDisable () {
		Destroy (gameObject);
	}
}
