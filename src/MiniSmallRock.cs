/*
 * Moves a thrown rock in two phases every frame: it first rises straight up to y 7, then snaps to
 * (XFallStart, 7, ZFallStart) and drops to YDestination at that x and z. On landing it spawns
 * TheRock there, gives the copy's Animacao its hole index and timers, records it in the static
 * GameEngine slots and destroys itself. Speeds are fixed distances per frame and are not scaled by
 * frame time.
 */
using UnityEngine;

public class MiniSmallRock : MonoBehaviour {

    private bool StartFalling;

    public float XFallStart;
    public float YDestination;
    public float ZFallStart;

    public GameObject TheRock;

    public int i;

    public float TimerRecuperaBuraco;

    public float Timer;

	// Use this for initialization
	void Start () {

        StartFalling = false;

	}
	

	// Update is called once per frame
	void Update () {

        if (StartFalling == false)
        {

            // Only objects named "BigRock(Clone)" or "SmallRock(Clone)" move while rising, at 0.4
            // and 0.2 units per frame, and the small one also turns 10 degrees per frame; an
            // object with any other name stays put until it already sits at y 7.
            if (transform.position != new Vector3(transform.position.x, 7, transform.position.z))
            {

                if (name == "BigRock(Clone)")
                {

                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, 7, transform.position.z), 0.4f);
                }

                if (name == "SmallRock(Clone)")
                {
                    transform.Rotate(0, 0, 10);
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, 7, transform.position.z), 0.2f);
                }

            }else
            {

                // Snapping to the fall column also resets rotation, so a spun small rock drops
                // upright; the big rock is enlarged to 1.8 before it falls.
                transform.position = new Vector3(XFallStart,7,ZFallStart);
                transform.localRotation = Quaternion.identity;

                if (name == "BigRock(Clone)")
                {

                    transform.localScale = new Vector3(1.8f, 1.8f, 1);

                }

                StartFalling = true;

            }

        }

        if (StartFalling == true)
        {

            if (transform.position != new Vector3(XFallStart, YDestination, ZFallStart))
            {

                // At 0.5 per frame, a drop from 7 to a YDestination of -2 takes 18 frames.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(XFallStart, YDestination, ZFallStart), 0.5f);

            }
            else
            {

                GameObject Instanciada = Instantiate(TheRock, transform.position, Quaternion.identity);
                Animacao Anim = Instanciada.GetComponent<Animacao>();
                Anim.Posicao = i;
                Anim.TimerRecuperaBuraco = TimerRecuperaBuraco;
                Anim.Timer = Timer;
                // A small rock's hole slot, which held it while it fell, now holds the landed rock.
                GameEngine.BuracosMobs[i] = Instanciada;

                // Instantiate names the copy after the prefab plus "(Clone)", so this branch runs
                // only when TheRock is named "BBigRock". For i of 0 or 3, the rock claims four
                // slots, i, i+1, i+5 and i+6, marks each -5 and points all four at the one rock;
                // any other index keeps only slot i.
                if (Instanciada.name == "BBigRock(Clone)")
                {

                    if (i == 0)
                    {

                        GameEngine.Buracos[0] = -5;
                        GameEngine.Buracos[1] = -5;

                        GameEngine.Buracos[5] = -5;
                        GameEngine.Buracos[6] = -5;

                        // The slots are given the landed rock; this falling one is destroyed below.
                        GameEngine.BuracosMobs[0] = Instanciada;
                        GameEngine.BuracosMobs[1] = Instanciada;

                        GameEngine.BuracosMobs[5] = Instanciada;
                        GameEngine.BuracosMobs[6] = Instanciada;

                    }
                    else if (i == 3)
                    {

                        GameEngine.Buracos[3] = -5;
                        GameEngine.Buracos[4] = -5;

                        GameEngine.Buracos[8] = -5;
                        GameEngine.Buracos[9] = -5;

                        GameEngine.BuracosMobs[3] = Instanciada;
                        GameEngine.BuracosMobs[4] = Instanciada;

                        GameEngine.BuracosMobs[8] = Instanciada;
                        GameEngine.BuracosMobs[9] = Instanciada;

                    }

                }


                Destroy(gameObject);

            }

        }

    }
}
