/*
 * Drives one bomb. After an optional start delay it enables its animator, slides to YDestination
 * and counts down in whole seconds. At zero it spawns the explosion, ends the game through
 * HUDManager and removes itself two seconds later. DestroyAnim instead plays a puff and removes it
 * after one second. The static flag makes bombs still counting remove themselves once any bomb has
 * exploded.
 */
using UnityEngine;

public class MiniAnimBomb : MonoBehaviour {

	public float YDestination;
	public float TimerToBegin;
	private float TimerToExplode;
	private float TimerToPuff;

	public TextMesh TimerHUD;
	public GameObject EXPLODE;

	public Animator anim;

	public GameObject Rastilho;

	public static bool AlreadyExplodedOne;

	// Use this for initialization
	void Start () {
	
		// Every bomb's Start clears the shared flag, so a bomb spawned later resets it for all.
		AlreadyExplodedOne = false;

		if(LevelManager.CurrentLevelPlaying == 11){
			TimerToExplode = 6;
		}else if(LevelManager.CurrentLevelPlaying == 22){
			TimerToExplode = 5;
		}

		TimerToPuff = 0;

		if (TimerToBegin <= 0){
			anim.enabled = true;
		}

	}
	
	// Update is called once per frame
	void Update () {

		if(TimerToPuff == 0){
			
			if(AlreadyExplodedOne == true && TimerHUD.text != string.Empty){
				Destroy (gameObject);
			}

			if(TimerToBegin <= 0){
				if(transform.position != new Vector3(transform.position.x, YDestination, transform.position.z)){
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, YDestination, transform.position.z), 0.2f);
				}
				
				if(TimerToExplode > 0){
					TimerToExplode -= Time.deltaTime;
					// The cast truncates: 5.7 s left shows "5", and the final second shows "0".
					TimerHUD.text = string.Empty + (int)TimerToExplode;
				}else{
					// An empty HUD text marks a bomb already spent, so this explosion block runs
					// once.
					if(TimerHUD.text != string.Empty){
						TimerHUD.text = string.Empty;
						Instantiate(EXPLODE, new Vector3(0,0,-17), Quaternion.identity);
						AlreadyExplodedOne = true;
						GameObject.Find("HUDManager").GetComponent<HUDManager>().ITSGAMEOVER();
						TimerHUD.text = string.Empty;
						Rastilho.SetActive(false);
						GetComponent<CircleCollider2D>().enabled = false;
						anim.Play ("Explode");
						GetComponent<AudioSource>().Play ();
						Invoke("AfterBoom", 2f);
					}
				}
			}else{
				TimerToBegin -= Time.deltaTime;
				if(TimerToBegin <= 0){
					anim.enabled = true;
				}
			}
		}else{
			TimerToPuff -= Time.deltaTime;

			if(TimerToPuff <= 0){
				Destroy(gameObject);
			}
		}


	}

	public void DestroyAnim(){
		TimerHUD.text = string.Empty;
		Rastilho.SetActive(false);
		GetComponent<CircleCollider2D>().enabled = false;
		anim.Play("Puff");
		TimerToPuff = 1f;
		GetComponent<AudioSource>().Play ();
	}

	void AfterBoom(){
		Destroy (gameObject);
	}
}
