/*
 * Slides HUD objects horizontally with the screen aspect, mapping 4:3 (1.3333) to 0 and 16:9
 * (1.7778) to 1 between two edge positions.
 */
using UnityEngine;

public class MiniAspectRatio : MonoBehaviour {

	[System.Serializable]
	public struct HUDS{
		public GameObject TheHUD;
		public float MostLeft;
		public float MostRight;
	}

	public HUDS[] LeftHUDS;
	public HUDS[] RightHUDS;

	// Use this for initialization
	void Start () {

		foreach(HUDS el in LeftHUDS){
		// Left HUDs sit at MostRight on 4:3 and at MostLeft on 16:9. An aspect of 1.5556 lands
		// halfway, and wider screens extrapolate past MostLeft.
		el.TheHUD.transform.position = new Vector3((Camera.main.aspect - 1.3333334f)/(1.7777778f-1.3333334f) * (el.MostLeft - el.MostRight)+el.MostRight, el.TheHUD.transform.position.y, el.TheHUD.transform.position.z);
		}

		foreach(HUDS el in RightHUDS){
		el.TheHUD.transform.position = new Vector3((Camera.main.aspect - 1.3333334f)/(1.7777778f-1.3333334f) * (el.MostRight - el.MostLeft)+el.MostLeft, el.TheHUD.transform.position.y, el.TheHUD.transform.position.z);
		}

	}
}
