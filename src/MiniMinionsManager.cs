/*
 * Runs four independent timers. Each one spawns a copy of its animation prefab as a child of this
 * object, then waits a random whole number of seconds before spawning again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniMinionsManager : MonoBehaviour {

    float CountDown1;
    float CountDown2;
    float CountDown3;
    float CountDown4;

    public GameObject Anim1;
    public GameObject Anim2;
    public GameObject Anim3;
    public GameObject Anim4;
	// Use this for initialization
	void Start () {

        // Random.Range with int arguments excludes the maximum, so each first wait is 0 or 1
        // second. A timer at 0 still needs one frame to drop below zero.
        CountDown1 = UnityEngine.Random.Range(0, 2);
        CountDown2 = UnityEngine.Random.Range(0, 2);
        CountDown3 = UnityEngine.Random.Range(0, 2);
        CountDown4 = UnityEngine.Random.Range(0, 2);
	}
	
	// Update is called once per frame
	void Update () {

        if (CountDown1 < 0f)
        {
            GameObject obj = Instantiate(Anim1);
            // As a child, the copy moves with this object and is destroyed along with it.
            obj.transform.parent = this.transform;
            // The next wait is 3 to 9 seconds; any negative leftover is dropped rather than
            // carried into the next wait.
            CountDown1 = UnityEngine.Random.Range(3, 10);
        }
        else
        {
            CountDown1 -= Time.deltaTime;
        }

        if (CountDown2 < 0f)
        {
            GameObject obj = Instantiate(Anim2);
            obj.transform.parent = this.transform;
            CountDown2 = UnityEngine.Random.Range(3, 10);
        }
        else
        {
            CountDown2 -= Time.deltaTime;
        }
        if (CountDown3 < 0f)
        {
            GameObject obj = Instantiate(Anim3);
            obj.transform.parent = this.transform;
            CountDown3 = UnityEngine.Random.Range(3, 10);
        }
        else
        {
            CountDown3 -= Time.deltaTime;
        }
        if (CountDown4 < 0f)
        {
            GameObject obj = Instantiate(Anim4);
            obj.transform.parent = this.transform;
            CountDown4 = UnityEngine.Random.Range(3, 10);
        }
        else
        {
            CountDown4 -= Time.deltaTime;
        }
	}
}
