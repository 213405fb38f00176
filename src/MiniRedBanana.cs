/*
 * Plays a short pop on a text mesh after DoTheRedBanana is called: counter rises from 0 to 1 and
 * back at 10 per second, about 0.2 seconds in all. The component then turns itself off, and it
 * also does so if it is enabled without that call.
 */
using UnityEngine;

public class MiniRedBanana : MonoBehaviour {

    private bool DoRedBanana = false;

    public TextMesh thistextcolor;

    private float counter = 0;

    private bool Fase = false;

	// Update is called once per frame
	void Update ()
    {

        if (DoRedBanana == true)
        {

            if (Fase == false)
            {

                counter += Time.deltaTime * 10f;

                if (counter >= 1)
                {

                    counter = 1;
                    Fase = true;

                }

            }
            else if (Fase == true)
            {

                counter -= Time.deltaTime * 10f;

                if (counter <= 0)
                {

                    counter = 0;

                    if (name == "text_bananas (2)")
                    {

                        thistextcolor.color = new Color32(255, 255, 50, 255);

                    }


                    enabled = false;

                    DoRedBanana = false;

                }

            }

            if (name == "text_bananas (2)")
            {
                // Only for "text_bananas (2)": at counter 0 this is (1, 1, 0.2), and at the peak
                // of 1 it is pure red (1, 0, 0). The final frame runs this with counter 0, which
                // restores the resting colour.
                thistextcolor.color = new Color(1, 1 - counter, 0.2f - (counter / 5), 1);
            }

            // Multiplying counter / 50 by 5 equals counter / 10, so the scale is 0.055 at rest and
            // 0.155 at the peak.
            thistextcolor.transform.localScale = new Vector3(0.055f + (counter / 50) * 5, 0.055f + (counter / 50) * 5, 1);

        }
        else
        {

            enabled = false;

        }
	}

    /// <summary>
    /// Calling this mid-pulse restarts the pulse from counter 0 in the rising phase.
    /// </summary>
    public void DoTheRedBanana()
    {

        Fase = false;

        counter = 0;

        DoRedBanana = true;

        enabled = true;

    }
}
