using UnityEngine;

/// <summary>
/// Talks to the store for the in-app products: price labels, purchases and restores. A purchase
/// is granted only when the store answers that it was paid.
/// </summary>
public class InAppPurchase {

	/// <summary>
	/// The store's price label for a product, shown as it is.
	/// </summary>
	public static string UpdatePriceChar(string id){
		return BillingStore.PriceOf(id);
	}

	/// <summary>
	/// Asks the store to buy a product; nothing changes until the store says it was paid.
	/// </summary>
	public static void PedidoPagamento(string id){
		BillingStore.Purchase(id, Entregar);
	}

	/// <summary>
	/// Banana packs the store says are owned are granted again; returns how many.
	/// </summary>
	public static int RestoreConsumed(object listener){
		int restored = 0;
		foreach(string id in BillingStore.Owned()){
			if(id.StartsWith("buybananas")){
				Entregar(id);
				restored++;
			}
		}
		return restored;
	}

	/// <summary>
	/// Black holes and the ad removal the store says are owned are granted again; returns how many
	/// black holes.
	/// </summary>
	public static int RestoreProducts(object listener){
		int restored = 0;
		foreach(string id in BillingStore.Owned()){
			if(id == "removeads"){
				Entregar(id);
			}else if(id.StartsWith("BlackHole")){
				Entregar(id);
				restored++;
			}
		}
		return restored;
	}

	/// <summary>
	/// Grants a paid product: 500, 5000 or 50000 bananas, no ads and no hammer wear, or a black
	/// hole passed.
	/// </summary>
	static void Entregar(string id){
		switch(id){
		case "buybananas1":
			PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) + 500);
			break;
		case "buybananas2":
			PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) + 5000);
			break;
		case "buybananas3":
			PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) + 50000);
			break;
		case "removeads":
			PlayerPrefs.SetInt("RemoveAdsAndHammerBroken", 1);
			break;
		case "BlackHole1":
			if(PlayerPrefs.GetInt("BlackHolesPassed", 0) < 1){
				PlayerPrefs.SetInt("BlackHolesPassed", 1);
			}
			break;
		case "BlackHole2":
			if(PlayerPrefs.GetInt("BlackHolesPassed", 0) < 2){
				PlayerPrefs.SetInt("BlackHolesPassed", 2);
			}
			break;
		}
	}
}
