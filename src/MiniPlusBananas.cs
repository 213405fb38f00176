/*
 * Waits two seconds, then counts the total up from CurrentBananas to CurrentBananas +
 * Plusbananasvalue while the "+N" labels count down and fade, and then disables itself. Both
 * copies of each label always get the same text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiniPlusBananas : MonoBehaviour {

    public TextMesh textbananas;
    public TextMesh textbananas2;
    public TextMesh plustextbananas;
    public TextMesh plustextbananas2;
    public int Plusbananasvalue;
    public int CurrentBananas;
    public float counter;
    private float counterSpeed;
    private float TimeToBegin;
	void Start () {

        TimeToBegin = 2f;
        plustextbananas.text = "+" + (int)(Plusbananasvalue - counter);
        plustextbananas2.text = "+" + (int)(Plusbananasvalue - counter);
        // The per-frame step is fixed from this frame's deltaTime. For example, with
        // Plusbananasvalue 200 and deltaTime 0.02 the step is 0.02*50*2 = 2, so the count takes
        // 100 frames.
        counterSpeed = Time.deltaTime*50 * (Plusbananasvalue/100f);


	}
    /// <summary>
    /// Resets the delay and step when the object is enabled again, but not counter, so counting
    /// resumes where it stopped.
    /// </summary>
    void OnEnable()
    {
        TimeToBegin = 2f;
        plustextbananas.text = "+" + (int)(Plusbananasvalue - counter);
        plustextbananas2.text = "+" + (int)(Plusbananasvalue - counter);
        counterSpeed = Time.deltaTime*50 * (Plusbananasvalue/100f);
    }

	// Update is called once per frame
	void Update () {
        if (TimeToBegin <= 0f)
        {
            if (counter < Plusbananasvalue)
            {
                textbananas.text = "" + (int)(CurrentBananas + counter);
                textbananas2.text = "" + (int)(CurrentBananas + counter);
                plustextbananas.text = "+" + (int)(Plusbananasvalue - counter);
                plustextbananas2.text = "+" + (int)(Plusbananasvalue - counter);
                // Alpha falls from 1 toward 0 as counter nears Plusbananasvalue; the first label
                // is black and the second green.
                plustextbananas.color = new Color(0f, 0f, 0f, 1f - (counter / Plusbananasvalue));
                plustextbananas2.color = new Color(0f, 1f, 0f, 1f - (counter / Plusbananasvalue));
                counter += counterSpeed;
            }
            else
            {
                // Snapping counter to the target removes any overshoot from the last step, so the
                // final total is exact.
                counter = Plusbananasvalue;
                textbananas.text = "" + (int)(CurrentBananas + counter);
                textbananas2.text = "" + (int)(CurrentBananas + counter);
                plustextbananas.text = "" + (int)(Plusbananasvalue - counter);
                plustextbananas2.text = "" + (int)(Plusbananasvalue - counter);
                // Fully faded, also when Plusbananasvalue is 0.
                plustextbananas.color = new Color(0f, 0f, 0f, 0f);
                plustextbananas2.color = new Color(0f, 1f, 0f, 0f);
                this.enabled = false;
            }
        }
        else
        {
            TimeToBegin -= Time.deltaTime;

        }
	}
}
