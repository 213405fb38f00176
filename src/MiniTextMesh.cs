/*
 * Writes one score string to five text meshes, tinting only the first, and can destroy its own
 * object.
 */
using UnityEngine;

public class MiniTextMesh : MonoBehaviour {

    public TextMesh DamageHUD, DamageHUD2, DamageHUD3, DamageHUD4, DamageHUD5;

	public void ChangeValue (Color color, string Scoring) {
		DamageHUD.color = color;
		DamageHUD.text = Scoring;
		DamageHUD2.text = Scoring;
		DamageHUD3.text = Scoring;
		DamageHUD4.text = Scoring;
		DamageHUD5.text = Scoring;
	}

	public void DestroyMe () {
		Destroy (gameObject);
	}

}
