/*
 * Scrolls this object vertically by touch. A drag that begins on physics layer 21 pushes it in the
 * drag direction. A tap without movement sets a target: 2 units below the current local y when the
 * tap is at world y ≥ 0, and 2 units above it otherwise. Each frame the object moves with
 * MoveTowards, its speed decays by 10% once the finger is up, and its y is clamped between -1.21
 * and a lower bound chosen by the stored BlackHolesPassed. Setting the static ClickProblem makes
 * the next touch begin be skipped.
 */
using UnityEngine;

public class MiniSwipe : MonoBehaviour {

	bool Press;
	float DistanciaYInicio, DistanciaYFim, DragSide, DragSpeed;
	public static bool IMoved;
	bool Change;

	public static bool ClickProblem;

    public oClick TheoClick;

	void Update () {

		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {

                RaycastHit2D hit;

                Vector3 thePosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, -20));

                if (!ClickProblem) {
					if (hit = Physics2D.Raycast (thePosition, transform.forward, 100, 1 << 21)) { 
						Press = true;
						IMoved = false;
						Change = false;
						// A glide still running from a tap holds an absolute target in DragSide; a
						// new drag starts from rest.
						DragSide = 0;
						DistanciaYInicio = thePosition.y;
					}
				} else {
					ClickProblem = false;
				}
			} 

			// Only a touch that began on the map layer drags it.
			if (Press && Input.GetTouch (0).phase == TouchPhase.Moved) {

                Vector3 thePosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, -20));


				float otherMeasure = Mathf.Abs (thePosition.y - DistanciaYInicio);

				if (otherMeasure > 0.2f) {
					DistanciaYFim = thePosition.y;
					// DragSide is only a direction of ±0.6; the distance per frame is DragSpeed.
					// For example, a finger moving 0.5 up gives DragSide 0.6 and DragSpeed 0.45.
					DragSide = Mathf.Sign (DistanciaYFim - DistanciaYInicio) * 0.6f;
					DragSpeed = otherMeasure * 0.9f;
					// Measuring from the last accepted point means any movement under 0.2 since
					// then zeroes speed and stops the scroll.
					DistanciaYInicio = DistanciaYFim;
					IMoved = true;
				} else {
					DragSide = 0;
					DragSpeed = 0;
				}
			}
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (Press && !IMoved) {
                    Vector3 thePosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, -20));

                    if (thePosition.y >= 0) {
						DragSide = transform.localPosition.y - 2;
						DragSpeed = 0.5f;
					} else if (thePosition.y < 0) {
						DragSide = transform.localPosition.y + 2;
						DragSpeed = 0.5f;
					}
					Change = true;
				}
				Press = false;
				DistanciaYInicio = 0;
				DistanciaYFim = 0;
			}
		}
		// Nothing moves while y is above -1.21 or below -36, or during pause; the clamps below
		// keep y inside that window.
		if (transform.localPosition.y <= -1.21) {
			if (transform.localPosition.y >= -36 && HUDManager.InPause == false) {
				// After a tap, DragSide is an absolute y target; after a drag, it is an offset
				// added to the current y.
				if (IMoved == false && Change == true) {
					transform.localPosition = Vector3.MoveTowards (transform.localPosition, new Vector3 (transform.localPosition.x, (DragSide), -1), DragSpeed);
				} else {
					transform.localPosition = Vector3.MoveTowards (transform.localPosition, new Vector3 (transform.localPosition.x, (transform.localPosition.y + DragSide), -1), DragSpeed);
				}
				if (!Press) {
					DragSpeed *= 0.9f;
				}
				if (transform.localPosition.y >= -1.21f) {
					transform.localPosition = new Vector3 (transform.localPosition.x, (-1.21f), -1);
				}
				// BlackHolesPassed values 0, 1 and 2 give lower limits of -15.4, -32 and -36;
				// other values get no clamp here.
				if (PlayerPrefs.GetInt ("BlackHolesPassed", 0) == 0) {
					if (transform.localPosition.y <= (-15.4f)) {
						transform.localPosition = new Vector3 (transform.localPosition.x, (-15.4f), -1);
					}
				}

				if (PlayerPrefs.GetInt ("BlackHolesPassed", 0) == 1) {
					if (transform.localPosition.y <= (-32f)) {
						transform.localPosition = new Vector3 (transform.localPosition.x, (-32f), -1);
					}
				}

				if (PlayerPrefs.GetInt ("BlackHolesPassed", 0) == 2) {
					if (transform.localPosition.y <= (-36f)) {
						transform.localPosition = new Vector3 (transform.localPosition.x, (-36f), -1);
					}
				}
			}
		}
	}
}
