using UnityEngine;

/// <summary>
/// Interstitial ads. It lives in the first scene, which asks for the first ad; each ad shown asks
/// for the next one.
/// </summary>
public class AddMoby : MonoBehaviour {

	/// <summary>
	/// True while an interstitial is loaded and ready to show.
	/// </summary>
	public static bool AdMobCarregado;

	static InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		PedirAnuncio ();
	}

	static void PedirAnuncio(){
		AdMobCarregado = false;
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.OnAdLoaded += delegate {
			AdMobCarregado = true;
		};
		interstitial.LoadAd ();
	}

	public static void ShowAdMob(){
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
			PedirAnuncio ();
		}
	}
}
