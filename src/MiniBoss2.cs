/*
 * Moves a boss over the hole grid on level 30. DoNextTarget picks a random eligible hole and its
 * position. Update moves toward it, raising the head (z -5) inside fixed window regions and
 * sinking it (z 5) elsewhere. On arrival, CheckTarget clears the hole and its mob, or retargets if
 * the hole held 0 or -10. Movement stops during pause, game over and the SHOCKED state.
 */
using UnityEngine;

public class MiniBoss2 : MonoBehaviour {

	private Vector3 NextTargetPosition;
	private int TheTarget_i;

	private bool HeadUp;

	private Animator anim;
	private AudioSource AudioS;
	private AudioClip WaterRiple1;
	private AudioClip WaterRiple2;

	public GameObject WaterRipplePrefab;

	// Use this for initialization
	void Start () {
		// Disabling stops Update only; the rest of Start still runs, so a target is picked on
		// every level.
		if(LevelManager.CurrentLevelPlaying != 30){
			enabled = false;
		}

		anim = GetComponent<Animator>();
		anim.Play("Nessie Idle Back");
		AudioS = GetComponent<AudioSource>();
		WaterRiple1 = Resources.Load<AudioClip>("Sounds/bosses/Boss2/WaterRiple");
		WaterRiple2 = Resources.Load<AudioClip>("Sounds/bosses/Boss2/WaterRipleFast");
		HeadUp = true;

		TheTarget_i = -1;
		DoNextTarget();
	}

	void CheckTarget(){
		if(TheTarget_i != -1){
			// A hole at 0 or -10 makes the boss retarget at once; any other value is taken.
			if( GameEngine.Buracos[TheTarget_i] != 0 && GameEngine.Buracos[TheTarget_i] != -10) {
				//detona
				Instantiate(WaterRipplePrefab, new Vector3(transform.position.x, transform.position.y, -5), Quaternion.identity);
				AudioS.PlayOneShot(WaterRiple1);
				AudioS.PlayOneShot(WaterRiple2);

				//morte
				if(GameEngine.BuracosMobs[TheTarget_i] != null) {
					Destroy(GameEngine.BuracosMobs[ TheTarget_i ].gameObject);
				}
				
				GameEngine.BuracosMobs[ TheTarget_i ] = null;
				GameEngine.Buracos[ TheTarget_i ] = 0;
				// One second pause after eating before picking the next target; with no target,
				// Update waits.
				TheTarget_i = -1;
				Invoke("DoNextTarget", 1f);
				
			} else {
				DoNextTarget();
			}
		}
	}

	void DoNextTarget(){
		// Integer Range excludes 13, so this picks the 1st to 12th eligible hole.
		int CheckTarget_i = Random.Range(1, 13);
		
		int Contador = 0;
		int c;
		for(c=0; c <= GameEngine.Buracos.Length - 1; c++) {
			// Holes at -10 or 8 are not counted. For example, CheckTarget_i 3 over values [-10, 0,
			// 5, 8, 2] stops at index 4, the third counted hole.
			if( GameEngine.Buracos[c] != -10 && GameEngine.Buracos[c] != 8 ) {
				if(Contador == CheckTarget_i - 1){
					break;//break pode existir sem relaçao a switch
				}
				Contador ++;
			}
		}
		
		float LeftWindow = -6;
		float TopWindow = 1.7f;

		// c/15 and c/5 are integer divisions before Floor, giving 5 columns 3 units apart from x
		// -6 and rows 1.8 apart from y 1.7. For example, c 7 gives (0, -0.1).
		NextTargetPosition = new Vector3(LeftWindow + c*3%15       + 3 * Mathf.Floor(c/15),
								  		TopWindow - 1.8f * Mathf.Floor(c/5),
									 	5);

		// An index past the last hole is redirected to the last one, but the position above still
		// uses it.
		if(c == GameEngine.Buracos.Length) {
			c = GameEngine.Buracos.Length - 1;
		}
		
		TheTarget_i = c;
	}

	// Update is called once per frame
	void Update () {

		if(HUDManager.InPause == false && GameEngine.GameOver == false){
			if(!anim.GetCurrentAnimatorStateInfo(0).IsName("SHOCKED")){

				// Moves 3 units a second while the target is valid and non-zero. If the hole reads
				// 0, CheckTarget retargets in the same frame; while TheTarget_i is -1, it does
				// nothing.
				if( transform.position != NextTargetPosition && TheTarget_i < GameEngine.Buracos.Length && TheTarget_i >= 0 && GameEngine.Buracos [TheTarget_i] != 0 ) {
					transform.position = Vector3.MoveTowards(transform.position, NextTargetPosition, Time.deltaTime * 3);

					// These rectangles are where the head shows; anywhere else on the path it
					// sinks.
					if( (transform.position.x >= -2.3f && transform.position.x <= 2.3f)
					   && ( transform.position.y >= -1f && transform.position.y <= -0.65f)) {
						//center window
						GoUpAnim();
					}else if( (transform.position.x >= -3.9f && transform.position.x <= -3.4f)
					         && ( transform.position.y >= 0.2f && transform.position.y <= 1.2f)) {
						//left window
						GoUpAnim();
					}else if( (transform.position.x >= 3.4f && transform.position.x <= 3.9f)
					         && ( transform.position.y >= 0.2f && transform.position.y <= 1.2f)) {
						//right window
						GoUpAnim();
					}else if( transform.position.x <= -5f && transform.position.y <= -2.2f) {
						//far left window
						GoUpAnim();
					}else if( transform.position.x >= 5f && transform.position.y <= -2.2f) {
						//far right window
						GoUpAnim();
					}else if( (transform.position.x >= 1.1f && transform.position.x <= 1.9f)
					         && ( transform.position.y >= -3f && transform.position.y <= -2.5f) ) {
						//lower middle right window
						GoUpAnim();
					}else if( (transform.position.x >= -1.9f && transform.position.x <= -1.1f)
					         && ( transform.position.y >= -3f && transform.position.y <= -2.5f) ) {
						//lower middle left window
						GoUpAnim();
					}else{
						GoDownAnim();
					}
					
				} else {
					CheckTarget();
				}
				
			}
		}

	}

	void GoUpAnim(){
			if(HeadUp == false){
				// The target's z follows the boss's, so the move stays flat and can still reach
				// the target exactly.
				transform.position = new Vector3(transform.position.x, transform.position.y, -5);
				NextTargetPosition = new Vector3(NextTargetPosition.x, NextTargetPosition.y, -5);

				HeadUp = true;
			
			float differX = transform.position.x - NextTargetPosition.x;
			float differY = transform.position.y - NextTargetPosition.y;
			
			// Facing follows the larger remaining offset. A target 2 to the right and 0.5 up gives
			// differX -2 and plays "Nessie Idle Right".
			if(Mathf.Abs(differY) > Mathf.Abs(differX)){
				if(differY < 0){
					anim.Play ("Nessie Idle Back");
				}else if (differY >= 0){
					anim.Play ("Nessie Idle Front");
				}
			}else if(Mathf.Abs(differY) <= Mathf.Abs(differX)){
				if(differX < 0){
					anim.Play ("Nessie Idle Right");
				}else if(differX >= 0){
					anim.Play ("Nessie Idle Left");
				}
			}
		}
	}

	void GoDownAnim(){
		if(HeadUp == true){
				transform.position = new Vector3(transform.position.x, transform.position.y, 5);
				NextTargetPosition = new Vector3(NextTargetPosition.x, NextTargetPosition.y, 5);
			HeadUp = false;
			
			anim.Play("Idle Shadow");
		}
	}

	public void AfterSHOCKED(){//from animator
		// Sinks the boss without changing HeadUp.
		transform.position = new Vector3(transform.position.x, transform.position.y, 5);
	}

}
