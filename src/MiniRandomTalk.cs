/*
 * Plays idle voice lines on this object's AudioSource on a random 8 to 12 second cycle. It has two
 * modes, chosen by which clip fields are assigned: with SalesManHelloAndIdle empty it speaks as
 * the blacksmith, otherwise, if BlackSmithIdle1 is empty, as the salesman. When both are assigned,
 * neither mode runs and nothing plays.
 */
using UnityEngine;

public class MiniRandomTalk : MonoBehaviour
{

    public AudioClip BlackSmithIdle1;
    public AudioClip BlackSmithIdle2;
    public AudioClip BlackSmithIdle3;

    public Animator BlackSmithMouth;

    public AudioClip SalesManHelloAndIdle;

    /// <summary>
    /// Starts at 10, so the first line plays after about ten seconds; each later wait is drawn
    /// again in the frame a line plays, and the timer is not decremented in that frame.
    /// </summary>
    private float timer = 10;

    private void Update()
    {

        if (SalesManHelloAndIdle == null)
        {
            if (timer <= 0)
            {

                // The integer overload excludes the upper bound, so this gives 0, 1 or 2, one
                // value per blacksmith clip.
                int RandomTalk = Random.Range(0, 3);

                if (RandomTalk == 0)
                {

                    GetComponent<AudioSource>().clip = BlackSmithIdle1;

                    GetComponent<AudioSource>().Play();

                    // Rebind resets the Animator, so the Mouth state replays from its first frame
                    // even if it was already mid-animation.
                    BlackSmithMouth.Rebind();

                    BlackSmithMouth.Play("Mouth");

                    timer = Random.Range(8f, 12f);

                }
                else if (RandomTalk == 1)
                {

                    GetComponent<AudioSource>().clip = BlackSmithIdle2;

                    GetComponent<AudioSource>().Play();

                    BlackSmithMouth.Rebind();

                    BlackSmithMouth.Play("Mouth");

                    timer = Random.Range(8f, 12f);

                }
                else if (RandomTalk == 2)
                {

                    GetComponent<AudioSource>().clip = BlackSmithIdle3;

                    GetComponent<AudioSource>().Play();

                    BlackSmithMouth.Rebind();

                    BlackSmithMouth.Play("Mouth");

                    timer = Random.Range(8f, 12f);

                }
            }
            else
            {

                timer -= Time.deltaTime;

            }
        }
        else if(BlackSmithIdle1 == null)
        {
            if (timer <= 0)
            {
                GetComponent<AudioSource>().clip = SalesManHelloAndIdle;

                GetComponent<AudioSource>().Play();

                timer = Random.Range(8f, 12f);
            }
            else
            {

                timer -= Time.deltaTime;
            }
        }

    }

}
