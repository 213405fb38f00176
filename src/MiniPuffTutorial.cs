/*
 * Tutorial hooks: SummonMoleMother has Tutorials spawn the mother and fixes the camera at (0, 0,
 * -20) with its Animator off, and DestroyMe advances Tutorials.Tutorial, starts the next step and
 * removes the parent.
 */
using UnityEngine;

public class MiniPuffTutorial : MonoBehaviour {

    public void SummonMoleMother()
    {

        GameObject.Find("GameEngine").GetComponent<Tutorials>().MotherDeadInstantiate();

        GameObject.Find("Main Camera").GetComponent<Animator>().enabled = false;
        GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -20);

    }

    public void DestroyMe()
    {
        Tutorials.Tutorial++;

        GameObject.Find("GameEngine").GetComponent<Tutorials>().NextTutorial();

        Destroy(transform.parent.gameObject);
    }
}
