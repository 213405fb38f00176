/*
 * Fades a dark grey cloud sprite in to alpha 0.6 while StormUp is true, and out to 0 while it is
 * false, at one alpha unit per second.
 */
using UnityEngine;

public class MiniThunderCloud : MonoBehaviour {

    public bool StormUp;
    float counter;
    public SpriteRenderer thisspritecolor;

    public AudioSource StormSound;

    void Update () {

		if (StormUp == false) {
			if (thisspritecolor.color.a != 0) {
				if (thisspritecolor.color.a - Time.deltaTime * 1f >= 0) {
					thisspritecolor.color = new Color (0.2f, 0.2f, 0.2f, thisspritecolor.color.a - Time.deltaTime * 1);

					// Volume tracks five times the alpha, so an alpha of 0.1 gives 0.5.
					StormSound.volume = (thisspritecolor.color.a * 5);
				} else {
					thisspritecolor.color = new Color (0.2f, 0.2f, 0.2f, 0);
					StormSound.volume = 0;
				}
			}
		}

		if (StormUp == true) {
				if (thisspritecolor.color.a != 0.6f) {
					if (thisspritecolor.color.a + Time.deltaTime * 1f <= 0.6f) {
						thisspritecolor.color = new Color (0.2f, 0.2f, 0.2f, thisspritecolor.color.a + Time.deltaTime * 1);

					    StormSound.volume = (thisspritecolor.color.a * 5);
				} else {
						thisspritecolor.color = new Color (0.2f, 0.2f, 0.2f, 0.6f);
						// At full cloud the volume is pinned to 1 rather than following 0.6 × 5.
						StormSound.volume = 1;
				}
			}
		}
	}
}
