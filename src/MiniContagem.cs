using UnityEngine;

/// <summary>
/// Start countdown driven by animation events: FaseTres, Dois, Um and Go play sounds, and FaseFim
/// hands control back to the HUD.
/// </summary>
public class MiniContagem : MonoBehaviour {

	public AudioClip Som3;
	public AudioClip Som2;
	public AudioClip Som1;
	public AudioClip SomGo;

	public GameObject TimeAttack;

	public static bool TempoApareceGO;

	public static bool ContagemMole;//usada no gameengine[abrir mole] e na propria classe[fim da contagem]

	// Use this for initialization
	void Start () {

		// Blocks moles from opening until the countdown ends.
		ContagemMole = true;//usada no gameEngine, e pausa o jogo de composiçao, fica aqui pra so aparecer apos o inicio da contagem do jogo[nao tem isso nos animais]

	}

	void EndOfContagem(){
		ContagemMole = false;
	}

	void FaseFim(){
		ContagemMole = false;
		GameObject.Find("HUDManager").GetComponent<HUDManager>().EndContagem();
		Destroy(gameObject);
	}

	void FaseGo(){
		// Only the Time Attack countdown clone adds the time display, parented so it is destroyed
		// with the countdown.
		if(name == "TimeAttackContagem(Clone)"){
			//parenting
		GameObject TimeDisplay = Instantiate(TimeAttack, new Vector3(0,0,-10), Quaternion.identity);
		TimeDisplay.transform.parent = this.transform;
		}

		TempoApareceGO = true;

		if(LevelManager.CurrentLevelPlaying >= 1){
			GameObject.Find("TimeTimeTime").GetComponent<MiniTimerAnim>().StartShakeAnim();
			GameObject.Find("TimeTimeTime1").GetComponent<MiniTimerAnim>().StartShakeAnim();
		}
		SomContagem(0);

		// Challenge mode on levels 12 and 28 starts the looping camera animation.
		if(LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 28 && LevelManager.InGemorCrystalMode == 2){
			GameObject.Find("Main Camera").GetComponent<Animator>().enabled = true;
			GameObject.Find("Main Camera").GetComponent<Animator>().Play ("Loop");
		}

	}

	void FaseUm(){
		SomContagem(1);
	}
	void FaseDois(){
		SomContagem(2);
	}
	void FaseTres(){
		SomContagem(3);
	}

	void SomContagem(int fase){
		// The sound plays only when SoundOn equals 1.
		if(HUDManager.SoundOn == 1){
			if(fase == 3){
				GetComponent<AudioSource>().PlayOneShot(Som3);
			}else if(fase == 2){
				GetComponent<AudioSource>().PlayOneShot(Som2);
			}else if(fase == 1){
				GetComponent<AudioSource>().PlayOneShot(Som1);
			}else if(fase == 0){
				GetComponent<AudioSource>().PlayOneShot(SomGo);
			}
		}
	}
}
