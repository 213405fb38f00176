/*
 * Sets the black hole's gem and crystal cost from how many black holes have been passed: 3 and 3
 * for the first, 11 and 13 for the second. Each cost is coloured green if the saved total covers
 * it and red otherwise. When either total falls short, the normal vanish option is swapped for the
 * in-app one with its store price. Other BlackHolesPassed values leave the scene as built.
 */
using UnityEngine;

public class MiniBlackHole : MonoBehaviour {

	public GameObject VanishNormal;
	public GameObject VanishInApp;
	public TextMesh GemQuantity;
	public TextMesh GemQuantity2;
	public TextMesh CrystalQuantity;
	public TextMesh CrystalQuantity2;
	public TextMesh Price;

	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("BlackHolesPassed", 0) == 0){

			GemQuantity.text = "3";
			GemQuantity2.text = "3";
			CrystalQuantity.text = "3";
			CrystalQuantity2.text = "3";

			// Only the first text of each pair is recoloured; for example, 2 saved gems turns the
			// gem cost red.
			if(PlayerPrefs.GetInt("TotalGems", 0) >= 3){
				GemQuantity.color = new Color32(50,255,50,255);
			}else{
				GemQuantity.color = new Color32(255,0,0,255);
			}

			if(PlayerPrefs.GetInt("TotalCrystals", 0) >= 3){
				CrystalQuantity.color = new Color32(50,255,50,255);
			}else{
				CrystalQuantity.color = new Color32(255,0,0,255);
			}
			
			if(PlayerPrefs.GetInt("TotalGems", 0) < 3 || PlayerPrefs.GetInt("TotalCrystals", 0) < 3){
				VanishNormal.SetActive(false);
				VanishInApp.SetActive(true);
				Price.text = InAppPurchase.UpdatePriceChar("BlackHole1");
			}
		}else if(PlayerPrefs.GetInt("BlackHolesPassed", 0) == 1){

			GemQuantity.text = "11";
			GemQuantity2.text = "11";
			CrystalQuantity.text = "13";
			CrystalQuantity2.text = "13";

			if(PlayerPrefs.GetInt("TotalGems", 0) >= 11){
				GemQuantity.color = new Color32(50,255,50,255);
			}else{
				GemQuantity.color = new Color32(255,0,0,255);
			}
			
			if(PlayerPrefs.GetInt("TotalCrystals", 0) >= 13){
				CrystalQuantity.color = new Color32(50,255,50,255);
			}else{
				CrystalQuantity.color = new Color32(255,0,0,255);
			}
			
			if(PlayerPrefs.GetInt("TotalGems", 0) < 11 || PlayerPrefs.GetInt("TotalCrystals", 0) < 13){
				VanishNormal.SetActive(false);
				VanishInApp.SetActive(true);
				Price.text = InAppPurchase.UpdatePriceChar("BlackHole2");
			}
		}
	}
}
