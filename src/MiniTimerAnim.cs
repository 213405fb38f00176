/*
 * Once game time reaches 10, blinks the timer text red and white every half second while time is
 * under 13, clears it 10 seconds later, and disables Update so this happens once.
 */
using UnityEngine;

public class MiniTimerAnim : MonoBehaviour {

    public Animation anim;
    public TextMesh TheText;

	void Update () {

		// The object named TimeTimeTime1 never starts the blink from here.
		if (HUDManager.GameTime <= 10 && this.name != "TimeTimeTime1") {
			LoopRed ();
			Invoke ("HideWatch", 10f);
			this.enabled = false;
		}
	}

	public void StartShakeAnim () {
		anim.enabled = true;
		Invoke ("StopShake", 3f);
	}
	void StopShake () {
		anim.Stop ();
		anim.enabled = false;
	}

	public void LoopWhite () {

		TheText.color = new Color32 (255, 255, 255, 255);

		if (HUDManager.GameTime < 13) {
			Invoke ("LoopRed", 0.5f);
		}
	}

	public void LoopRed () {

		TheText.color = new Color32 (255, 0, 0, 255);
		Invoke ("LoopWhite", 0.5f);

	}
		
	public void HideWatch () {

		TheText.text = "";
		CancelInvoke ();
	}
}
