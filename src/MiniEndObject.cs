using UnityEngine;

public class MiniEndObject : MonoBehaviour {

	public void destroime(){
		Destroy (gameObject);
	}

	// sempre destroi os parents totalmente e sem excessoes, nao existe parents que nao seriam destruidos[mesmo pq seriam criados como objetos a parte, sem parents]
	public void destroyParent(){
		Destroy (gameObject.transform.parent.gameObject);
	}
}
