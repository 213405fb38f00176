/*
 * Fills each assigned label with the price that InAppPurchase.UpdatePriceChar returns for its
 * product id. The null checks let one component serve screens that show only some of the labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MiniInAppPrices : MonoBehaviour {

    public TextMesh RemoveAds;
    public TextMesh Bananas1Price;
    public TextMesh Bananas2Price;
    public TextMesh Bananas3Price;
	// Use this for initialization
	void Start () {

        if (RemoveAds != null)
        {
            RemoveAds.text = InAppPurchase.UpdatePriceChar("removeads");
        }
        if (Bananas1Price != null)
        {
            Bananas1Price.text = InAppPurchase.UpdatePriceChar("buybananas1");
        }
        if (Bananas2Price != null)
        {
            Bananas2Price.text = InAppPurchase.UpdatePriceChar("buybananas2");
        }
        if (Bananas3Price != null)
        {
            Bananas3Price.text = InAppPurchase.UpdatePriceChar("buybananas3");
        }
	}
	
}
