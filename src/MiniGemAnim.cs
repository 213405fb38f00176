/*
 * Activates StarRotate whenever BeginStarAnim is called.
 */
using UnityEngine;

public class MiniGemAnim : MonoBehaviour {

    public GameObject StarRotate;

    public void BeginStarAnim()
    {

        StarRotate.SetActive(true);
    }
}
