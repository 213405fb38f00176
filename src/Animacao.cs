using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one creature in one hole. Timer counts down its time above ground. The value 1000 is a
/// sentinel meaning "already hit or hiding". After that, TimerRecuperaBuraco counts down until the
/// hole is freed and the object destroyed.
/// </summary>
public class Animacao : MonoBehaviour
{
	//Ficheiro que analisa cada movimento das moles --> Animador

	public Animator anim;
	public float Timer;
	public float TimerRecuperaBuraco; //DELAY PARA N PODEREM CLICAR NO MESMO BURACO DUAS VEZES SEGUIDAS
	public int Posicao; //POSICAO ONDE SE ENCONTRA
    public AudioClip Enters;
    public AudioClip NoHit;
    public AudioClip NetHit;
    public AudioClip HammerHit;
    private int VerificaDesaparece; //SE EU PANCAR A MOLE TERÁ DE SE CONSEGUIR ESCONDER RAPIDO PARA N DAR DOBRADINHA
	private string Scoring; //Pancar e sair o score correspondente com a String (+300, +100, +1000, -200...)
	public GameObject ScoreHUD; //MiniScoreHUD (TEXTMESH da unity, completametne escofilado para fazer um minitextmesh)
	GameObject ScoringTheScoreHUD;
    public GameObject BananaScoreHUD;
    GameObject ScoringTheBananaScoreHUD;
	public GameObject HammerStrike;
	public GameObject NetStrike;
	public GameObject HammerHitEffect;
	public GameObject NetEffect;
	public GameObject NetSmokeEffect;
	public int Life; //NUMERO DE VIDAS QUE AQUELA MOLE TEM
	bool RottenBananaSpecialAnim;
	/// <summary>
	/// Static, so it is shared by every creature. It is raised before a chained hit is forwarded
	/// and lowered by the receiver, so a chain cannot start another chain from inside it.
	/// </summary>
	public static int LightningNumberHits; //NUMERO DE RATOS OU BANANAS LIGADAS P/ LUZ
	bool InSlowMotion; //CAMARA LENTA ANTES DO GAMEOVER
	float TimerToChangeHole; //PARA MUDAR DE BURACO, executar apenas na área do Timer=0 (!=0 e !=1000)
	/// <summary>
	/// Counts hole changes. After the fifth change the creature stops moving and hides.
	/// </summary>
	int NumberOfTransactions; //NUMERO DE MUDANÇAS DE BURACO DO ORELHUDO
	public bool LightningStormHit;


	//INICIAR CERTAS PROPRIEDADES CONSOANTE O MOB QUE SE ESTA A LIDAR
	void Start ()
	{
		Scoring = string.Empty; //PRIMEIRA FRASE A SER DITA
		//INICIA SOM DE ENTRAR NO BURACO
		GetComponent<AudioSource> ().clip = Enters;
		//SOM a JORRAR
		GetComponent<AudioSource> ().Play ();

		// The hole code in GameEngine.Buracos picks the creature type, so Life must be set here
		// before the first click arrives.
		if (GameEngine.Buracos [Posicao] == 3) { //IRON MOLE TEM 2 HITS
			Life = 2; //2 HITS
		}
		if (GameEngine.Buracos [Posicao] == -4) { //BOMBA TEM 4 HIT POINTS ANTES DE EXPLODIR
			// The bomb takes four weakening hits. The fifth hit, at Life 1, makes it explode.
			Life = 5;
			Instantiate (NetSmokeEffect, new Vector3 (transform.position.x, transform.position.y + 0.1f, -3), Quaternion.identity);
		}

		if (GameEngine.Buracos [Posicao] == -5) { //BOMBA MEGA
			// Nine weakening hits, then the tenth hit explodes it.
			Life = 10;
			GameObject Shock = Instantiate (NetSmokeEffect, new Vector3 (transform.position.x, transform.position.y - 1f, -4), Quaternion.identity);
			Shock.transform.localScale = new Vector3 (3, 3, 1);
		}
		RottenBananaSpecialAnim = false; //PARA EVITAR QUE O BURACO COM A BANANA PODRE EXECUTE DUAS VEZES ESTA ANIMAÇÃO ESPECIAL
		// Resetting this static on every spawn also clears any chain count left behind by a
		// creature that was destroyed halfway through a chain.
		LightningNumberHits = 0; //POR DEFEITO O EFEITO DA BANANA FICA EM 0
		InSlowMotion = false; //PARA EVITAR O GAME OVER NAS FASES @#$%
		NumberOfTransactions = 0; //REGRA DO TRAFFIC MOLE
	}

	void Update ()
	{
		// There is no return here, so the rest of this frame still runs. Destroy only takes effect
		// at the end of the frame.
		if (GameEngine.GameOver) { //SE GAMEOVER = TRUE ENTAO DESTROI-ME INDEPENDENTEMENTE SE ME PANCARAM OU N
			Destroy (gameObject);
		}

		// While slow motion is on, the countdown and hole freeing are suspended. Only the camera
		// zoom runs until OUTGameOver restores things.
		if (InSlowMotion) { //CAMARA LENTA DAS FASES ESPECIAIS

			if (LevelManager.CurrentLevelPlaying == 8 || LevelManager.CurrentLevelPlaying == 27) {
				if (LevelManager.InGemorCrystalMode == 2) {
					// MoveTowards steps a fixed 0.01 units per frame, so the pan speed depends on
					// frame rate, not on Time.timeScale.
					Camera.main.transform.position = Vector3.MoveTowards (Camera.main.transform.position, new Vector3 (0f, -2f, -20), 0.01f);
                    Camera.main.orthographicSize -= Time.deltaTime * 7;
				}
			}

			if (LevelManager.CurrentLevelPlaying == 6 || LevelManager.CurrentLevelPlaying == 23) {
				if (LevelManager.InGemorCrystalMode == 2) {
					Camera.main.transform.position = Vector3.MoveTowards (Camera.main.transform.position, new Vector3 (transform.position.x, transform.position.y, -20), 0.03f);
					Camera.main.orthographicSize -= Time.deltaTime * 10;
				}
			}


		} else { //SE EU N ESTOU EM SLOWTIME


			if (!HUDManager.InPause) { //SE AINDA N PANCARAM


				// Timer equal to 1000 means this creature is already leaving. Any other value
				// means it is still in play.
				if (Timer != 1000) { //TIMER ANDA, SIGNIFICA |Q N ME PANCARAM AINDA

					//VERIFICAR ORELHUDO
					if (GameEngine.Buracos [Posicao] == 7) { //SE SOU O ORELHUDO JÁ QUE O MEU TIMER N ANDA, MUDOME DE BURACO + RAPIDO QUE O NORMAL DEVIDO FAST MOV

						TimerToChangeHole += Time.deltaTime;

						if (TimerToChangeHole >= 0.6f) { //A CADA 0.6 SEGUNDOS MUDO-ME
							TimerToChangeHole = 0;

							if (NumberOfTransactions >= 5) {
								Instantiate (Resources.Load ("Other Stuff/Fast Mole Dash"), new Vector3 (transform.position.x + 0.2f, transform.position.y + 0.8f, transform.position.z - 0.5f), Quaternion.identity);
								anim.Play ("NoHit");
								GetComponent<AudioSource> ().clip = NoHit;
								GetComponent<AudioSource> ().Play ();
								Timer = 1000;
								Invoke ("IEscaped", 0.5f);

							} else {

								// Starts at the hole count. Each occupied hole (code not 0) is
								// subtracted, so the result is the count of empty holes.
								int NumberHolesEmpty = GameEngine.Buracos.Length;

								for (int i = 0; i <= GameEngine.Buracos.Length - 1; i++) { //SE TODOS ESTIVEREM FECHADOS MANTÉM-SE

									if (GameEngine.Buracos [i] != 0) { //SE N ESTÁ NULO (vazio)
										NumberHolesEmpty--;
									}
								}

								// If no hole is empty, the creature stays put and tries again 0.6
								// s later.
								if (NumberHolesEmpty > 0) { //SE AINDA TENHO BURACOS EM QUE DÁ PARA ME MOVIMENTAR


									//INSTANCIA O EFEITO DE MOVIMENTO DO ORELHUDO
									Instantiate (Resources.Load ("Other Stuff/Fast Mole Dash"), new Vector3 (transform.position.x + 0.2f, transform.position.y + 0.8f, transform.position.z - 0.5f), Quaternion.identity);

									// Random.Range on ints excludes the upper bound, so this gives
									// 1..empty count. For example, 3 empty holes give 1, 2 or 3.
									int NewHolePosition = Random.Range (1, NumberHolesEmpty + 1); //SELECIONA-ME O BURACO QUE EU VOU MUDAR

									int ContadorNULLBURACOS = 0;
									int NovoBuraco = 0;
									//EX: NumberHolesEmpty = 2, LOGO NewHolePosition DÁ ALEATORIAMENTE 1 OU 2 = QUAL BURACO VAZIO QUER QUE EU ME MUTE

									for (NovoBuraco = 0; NovoBuraco <= GameEngine.Buracos.Length - 1; NovoBuraco++) {
										if (GameEngine.Buracos [NovoBuraco] == 0) {
											if (ContadorNULLBURACOS == (NewHolePosition - 1)) { //SE ACHEI O BURACO VAZIO ESCOLHIDO
												break;
											} else {
												ContadorNULLBURACOS++;
											}
										}
									}
										
									float VectorForPosition = -6;
									float JustToDefineTheY = 1.7f;
									float JustToDefineTheZ = 0;

									// The old slot must be cleared before the new one is taken.
									// Otherwise the spawner would see two holes held by one
									// creature.
									GameEngine.Buracos [Posicao] = 0; //LIMPO O BURACO PASSADO P/ ALGUM OUTROS SE PUDEREM ABRIR
									GameEngine.BuracosMobs [Posicao] = null; //LIMPO OK
								
									//NEW POSITION
									GameEngine.Buracos [NovoBuraco] = 7; //id do Orelhudo, agora vai parar a um BURACO VAZIO
								
									GameEngine.BuracosMobs [NovoBuraco] = this.gameObject; //EU AGORA TAMBÉM OCUPO O SEGUNDO BURACO
								
									// Posicao must follow the move, because every later lookup in
									// Buracos and BuracosMobs uses it.
									Posicao = NovoBuraco; //A METE ME AQUI SE É Q QUEREM PANCAR 2 VEZES

									// Grid of 5 holes per row, 3 units apart across and 1.8 apart
									// down, with each row 1 unit nearer the camera. For hole 7: x
									// = -6 + (21 % 15) + 3*0 = 0, y = 1.7 - 1.8*1 = -0.1, z = -1.
									// NovoBuraco/15 is already integer division.
									transform.position = new Vector3 ((VectorForPosition) + ((NovoBuraco * 3) % 15) + (3 * Mathf.Floor (NovoBuraco / 15)), JustToDefineTheY - (1.8f * Mathf.Floor (NovoBuraco / 5)), JustToDefineTheZ - (1.0f * Mathf.Floor (NovoBuraco / 5)));
								

									anim.Play ("FastM Enters"); //ENTRO E SAIO MAIS RÁPIDO QUE O NORMAL

									//INSTANCIA O EFEITO DE MOVIMENTO DO ORELHUDO (2 - ONDE TENHO PARA IR)
									Instantiate (Resources.Load ("Other Stuff/Fast Mole Dash"), new Vector3 (transform.position.x + 0.2f, transform.position.y + 0.8f, transform.position.z - 0.5f), Quaternion.identity);

									NumberOfTransactions++; //MAIS 1 MUDANÇA
								}
							}
						}
					}
					else { // TODAS EXCEPTO ORELHUDO

						//SE TIMER CHEGA A 0
						if (Timer <= 0) {
							// On level 30 this creature (type 8) never times out. It stays until
							// it is hit.
							if (LevelManager.CurrentLevelPlaying == 30 && GameEngine.Buracos [Posicao] == 8) { //se SOU BANANA ESPECIAL DA FASE 30
							} else { //ALGUMA COUSA DE ESPECIAL????
								anim.Play ("NoHit");
								GetComponent<AudioSource> ().clip = NoHit;
								GetComponent<AudioSource> ().Play (); //SOM DA MOLE A SE ESCONDER
								// Setting 1000 first stops this block from firing again next frame
								// while the hide animation plays.
								Timer = 1000; //INICIAR RECUPERAÇÃO DE TIMER
								// The 0.5 s delay lets the hide animation finish before IEscaped
								// marks the creature as gone.
								Invoke ("IEscaped", 0.5f); //RECUPERAÇÃO DO BURACO MAS A JORRAR
							}
						
						} else { //SE N ACABOU O TEMPO ENTÃO PRECISO DE VER SE JA ULTRAPASSEI A 1º SEQUENCIA NO JOGO

							// Before the tutorial ends, creatures never run out of time.
							if (Tutorials.TutorialFinished) { //ACABOU TUTORIAL ?
								//CONTA O TEMPO QUE UMA MOLE VIVE
								Timer -= Time.deltaTime;
							}
						}

					}
				}

					


				else { //TIMER = 1000 (JÁ ME PANCARAM)

					if (TimerRecuperaBuraco <= 0) { //MINHAS PANCADAS ACABARAM --> SOU DESTRUIDO

						// Codes 2, 4 and 6 have extra cleanup. Every other code takes the plain
						// branch at the end.
						if (GameEngine.Buracos [Posicao] == 2 || GameEngine.Buracos [Posicao] == 4 || GameEngine.Buracos [Posicao] == 6) {

							if (GameEngine.Buracos [Posicao] == 4) { //ESTOU NUM BURACO GROUP
								//LOOP PARA DIZER Q SO POSSO LIBERTAR O BURACO APENAS QUANDO TODAS AS BANANAS TIVEREM SIDO CLICADAS, ENTAO SO APAGO A ULTIMA
								if (GameEngine.Buracos [Posicao] != -5) { //SE N SOU BOMBA (SE FOR BOMBA LIMPO DPS)

									bool BombinhaOUTACTIVA = true;

									// Group hole: several fruits share one parent. The hole is
									// released only when every sibling has reached Timer 1000.
									Animacao[] Childs = gameObject.transform.parent.GetComponentsInChildren<Animacao> ();

									foreach (Animacao Bubbles in Childs) {
										if (Bubbles.Timer != 1000) { //SE TIMER ANDA ENTAO AS OUTRAS BANANAS N FORAM LIMPAS
											BombinhaOUTACTIVA = false;
											break;
										}
									}

									//SENAO (LIMPO O BURACO)
									if (BombinhaOUTACTIVA) {
										GameEngine.Buracos [Posicao] = 0;//INICIO DE NOVO
										GameEngine.BuracosMobs [Posicao] = null; //NENHUMA MOLE
									}
								}

								// GetComponentsInChildren<Transform> counts the parent itself as
								// well. With more than 3 transforms, only this fruit goes;
								// otherwise the whole group is removed.
								if (gameObject.transform.parent.GetComponentsInChildren<Transform> ().Length > 3) {
									Destroy (transform.gameObject);
								} else {
									Destroy (transform.parent.gameObject);
								}
						
							}



							else { //SOU NORMAL

								if (name != "TBanana") { //N SOU AS FRUTAS DOS SHOWS DA FASE 10

									// If the creature is destroyed while the rotten-banana fly-out
									// is still running, this restores the camera animator and
									// music that the fly-out left off.
									if (GameEngine.Buracos [Posicao] == 6 && RottenBananaSpecialAnim) {
										//ACABOU A ANIMAÇÃO, VOLTO AO NORMAL
										GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true; //ASSIM JA N BUGA A CAMARA
										GameObject.Find ("Main Camera").GetComponent<Animator> ().Rebind ();
										GameObject.Find ("Main Camera").GetComponent<AudioSource> ().enabled = true;
										GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();
										RottenBananaSpecialAnim = false;
										GameObject.Find ("GameEngine").GetComponent<GameEngine> ().ShakeCurrentTime = 4;
									}

									// A mega bomb's hole (code -5) is not freed here. Its
									// explosion handler clears its block of holes instead.
									if (GameEngine.Buracos [Posicao] != -5) { //N SOU BOMBA ESPECIAL
                                        GameEngine.Buracos [Posicao] = 0; //INICIO DE NOVO
										GameEngine.BuracosMobs [Posicao] = null; //NENHUMA MOLE
									}
									Destroy (gameObject);
								}

							}
						} else {
						
							// "TBanana" objects never free a hole, so the holes they sit over keep
							// their current state.
							if (GameEngine.Buracos [Posicao] != -5 && name != "TBanana") { //N SOU BOMBA ESPECIAL
								GameEngine.Buracos [Posicao] = 0; //INICIO DE NOVO
								GameEngine.BuracosMobs [Posicao] = null; //NENHUMA MOLE
							}
							Destroy (gameObject);
						}


					} else { //OU N ACABOU A ANIMAÇÃO DA PANCADA, CONTINUO TIMER PARA A SAIDA DO BURACO
						TimerRecuperaBuraco -= Time.deltaTime;
					}

				}



				if (RottenBananaSpecialAnim) {
					// The object flies toward the camera at 0.5 units per frame until it passes z
					// = -15, then the camera state is restored.
					if (transform.position.z >= -15) {
						transform.position = Vector3.MoveTowards (transform.position, new Vector3 (0f, 0f, -21), 0.5f);
					} else { //ACABEI A ANIMAÇÃO
						GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true; //ASSIM JA N BUGA A CAMARA
						GameObject.Find ("Main Camera").GetComponent<Animator> ().Rebind ();
						GameObject.Find ("Main Camera").GetComponent<AudioSource> ().enabled = true;
						GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();
						RottenBananaSpecialAnim = false;
						GameObject.Find ("GameEngine").GetComponent<GameEngine> ().ShakeCurrentTime = 4;
					}
				}
			}
		}
	}



	/// <summary>
	/// Entry point for a click and for chained lightning hits. While paused, input is ignored.
	/// </summary>
	public void ClicarCenas ()
	{//VERIFICA SE FOI PANCAdO
		if (!HUDManager.InPause) { //SE ESTOU EM PAUSE N ME PANCAM
			CheckPancada ();
		}

	}

	/// <summary>
	/// Runs 0.5 s after a timeout. When VerificaDesaparece is 0 (not hit), it is set to 1 so that
	/// later clicks on this creature are refused in CheckPancada.
	/// </summary>
	void IEscaped ()
	{//ME ESCONDO
		if (VerificaDesaparece == 0) { //SE N PANCARAM

			VerificaDesaparece = 1;

			if (LevelManager.CurrentLevelPlaying == 7 || LevelManager.CurrentLevelPlaying == 21) {
				// A crystal piece that escapes on levels 7/21 in mode 2 is still counted as
				// caught.
				if (LevelManager.InGemorCrystalMode == 2 && name == "CrystalPiece(Clone)") {
					GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().CaughtCrystal ();
				}
			}
		}
	}

	//FUNÇÃO QUE TOMA CONTA DO NÚMERO DE RATOS QUE RECEBERIAM AS BANANAS E CRIA O EFEITO
	void HammerOrNetHIT (bool HammerInaHand)
	{
		
		// On levels 10/29 in mode 2 the tools are swapped, so the effect shown matches the
		// opposite of the tool in hand.
		if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29) {
			if (LevelManager.InGemorCrystalMode == 2) {
				HammerInaHand = !HammerInaHand;
			}
		}

		if (LightningNumberHits == 0 && GameEngine.Buracos [Posicao] != -5) { //N TENHO A BANANA ACTIVA (NA REGRA ORIGINAL ESSA CENA DA SO SE ELAS FOR CONTIGUAS)
			if (HammerInaHand) {

				// In a storm hit the swing sprite is skipped, and only the impact effect appears.
				if (!LightningStormHit) {
					Instantiate (HammerStrike, new Vector3 (transform.position.x + 1.5f, transform.position.y + 1.3f, -3), Quaternion.identity);
				}

				if (GameEngine.Buracos [Posicao] == 3) { //SE FOR IRONMOLE
					Instantiate (HammerHitEffect, new Vector3 (transform.position.x + 1.1f, transform.position.y + 0.1f, -3), Quaternion.identity);
					GameObject Hammer = Instantiate (HammerHitEffect, new Vector3 (transform.position.x - 1.1f, transform.position.y + 1.3f, -3), Quaternion.identity);
					Hammer.transform.eulerAngles = new Vector3 (0, 0, 180);
				} else if (GameEngine.Buracos [Posicao] != -4 && GameEngine.Buracos [Posicao] != -5) {
					Instantiate (HammerHitEffect, new Vector3 (transform.position.x + 0.8f, transform.position.y + 0.1f, -3), Quaternion.identity);
					GameObject Hammer = Instantiate (HammerHitEffect, new Vector3 (transform.position.x - 0.8f, transform.position.y + 1.3f, -3), Quaternion.identity);
					Hammer.transform.eulerAngles = new Vector3 (0, 0, 180);
				}

				// The hammer has 1000 uses by default and loses 3 per counted hit, so about 334
				// hits wear it out. The "RemoveAdsAndHammerBroken" flag stops wear entirely.
				if (PlayerPrefs.GetInt ("HammerEx", 1000) > 0 && PlayerPrefs.GetInt ("RemoveAdsAndHammerBroken", 0) == 0) { //SE O MARTELO AINDA SE DESGASTA
					// The first hit on an iron mole (Life 2) costs no wear. Only its finishing hit
					// counts, so a two-hit mole costs 3, the same as a single hit.
					if ((GameEngine.Buracos [Posicao] != 3) || Life != 2) //EM QUE CASO DESGASTAREI NO FINAL DO IRONMOLE
						PlayerPrefs.SetInt ("HammerEx", PlayerPrefs.GetInt ("HammerEx", 1000) - 3);

					//SE O MARTELO FICOU SEM USOS
					if (PlayerPrefs.GetInt ("HammerEx", 1000) <= 0) {
						// Clamped to 0 so the stored count never goes negative. The recovery value
						// 1800 and the current local time are stored as separate fields for the
						// recovery countdown.
						PlayerPrefs.SetInt ("HammerEx", 0);
						PlayerPrefs.SetFloat ("HammerRecover", 1800);
						System.DateTime RecNow = System.DateTime.Now;
						int RecDay = RecNow.Day;
						int RecMonth = RecNow.Month;
						int RecYear = RecNow.Year;
						int RecHour = RecNow.Hour;
						int RecMinutes = RecNow.Minute;
						int RecSeconds = RecNow.Second;
						PlayerPrefs.SetInt ("RecoverDay", RecDay);
						PlayerPrefs.SetInt ("RecoverMonth", RecMonth);
						PlayerPrefs.SetInt ("RecoverYear", RecYear);
						PlayerPrefs.SetInt ("RecoverHour", RecHour);
						PlayerPrefs.SetInt ("RecoverMinutes", RecMinutes);
						PlayerPrefs.SetInt ("RecoverSeconds", RecSeconds);
					}
				}
			} else {

				if (!LightningStormHit) {
					Instantiate (NetStrike, new Vector3 (transform.position.x + 1.75f, transform.position.y + 0.9f, -3), Quaternion.identity);
				}


				if (GameEngine.Buracos [Posicao] == 1 || GameEngine.Buracos [Posicao] == 5) {
					Instantiate (NetEffect, new Vector3 (transform.position.x + 0.7f, transform.position.y + 0.6f, -3), Quaternion.identity);
				} else if (GameEngine.Buracos [Posicao] == 3) {
					Instantiate (NetEffect, new Vector3 (transform.position.x + 1.0f, transform.position.y + 0.9f, -3), Quaternion.identity);
				} else if (GameEngine.Buracos [Posicao] == 2 || GameEngine.Buracos [Posicao] == 4 || GameEngine.Buracos [Posicao] == 6 || GameEngine.Buracos [Posicao] == -2 || GameEngine.Buracos [Posicao] == -3) {
					Instantiate (NetSmokeEffect, new Vector3 (transform.position.x, transform.position.y + 0.6f, -3), Quaternion.identity);
				}
			}
		}

	}


	/// <summary>
	/// Ends a slow-motion finish. Time scale, camera size and position must be restored before game
	/// over is shown.
	/// </summary>
	void OUTGameOver ()
	{
		//CAMARA NOVAMENTE E VOLTO AO NORMAL
		InSlowMotion = false;
		// Invoke delays follow scaled time. At timeScale 0.1, a 0.2 s Invoke takes about 2 real
		// seconds, and 0.3 s takes about 3.
		Time.timeScale = 1;
		Camera.main.orthographicSize = 5;
		Camera.main.transform.position = new Vector3 (0f, 0f, -20);
		GameObject.Find ("HUDManager").GetComponent<HUDManager> ().ITSGAMEOVER ();
	}

	/// <summary>
	/// Applies one hit to this creature based on its hole code and the tool in use. Hits are
	/// refused once the game is over, once the creature has escaped, or while it is in slow motion.
	/// </summary>
	void CheckPancada ()
	{//ANIMAÇÃO DE VERIFICADO
		if (!GameEngine.GameOver && VerificaDesaparece <= 0 && !InSlowMotion) { //SE GAMEOVER N ESTÀ ATIVO E N ME PANCARAM E EU N ESTOU EM CAMARA LENTA

			//Caso queiram fazer brincadeiras com os martelos e net Switch....
			if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29) {
				if (LevelManager.InGemorCrystalMode == 2) {
					// This toggle pairs with the one at the end of the method. Inside, the tool is
					// inverted; after the call, HammerInHand is back to its original value.
					GameEngine.HammerInHand = !GameEngine.HammerInHand;
				}
			}

			//TIRO CRISTAIS
			if (LevelManager.CurrentLevelPlaying == 8 && LevelManager.InGemorCrystalMode == 2) {
				// Any valid hit while MeiaLuaOpen is set on boss levels 8/27 ends the stage with a
				// slow-motion finish.
				if (GameEngine.MeiaLuaOpen) {
					GameObject.Find ("Boss1(Clone)").GetComponent<Animator> ().Play ("WAKED_UP");
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().TheBoss.GetComponent<AudioSource> ().clip = GameObject.Find ("GameEngine").GetComponent<GameEngine> ().WakedUp;
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().TheBoss.GetComponent<AudioSource> ().Play ();
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().ScarecrowFINISH = true;
					Instantiate (Resources.Load<GameObject> ("Other Stuff/Explosao"));
					InSlowMotion = true;
					Time.timeScale = 0.1f;
					Invoke ("OUTGameOver", 0.2f);
				}
			}
			if (LevelManager.CurrentLevelPlaying == 27 && LevelManager.InGemorCrystalMode == 2) {
				if (GameEngine.MeiaLuaOpen) {
					GameObject.Find ("Boss2(Clone)").GetComponent<Animator> ().Play ("WAKED_UP");
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().TheBoss.GetComponent<AudioSource> ().clip = GameObject.Find ("GameEngine").GetComponent<GameEngine> ().WakedUp;
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().TheBoss.GetComponent<AudioSource> ().Play ();
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().ScarecrowFINISH = true;
					Instantiate (Resources.Load<GameObject> ("Other Stuff/Explosao"));
					InSlowMotion = true;
					Time.timeScale = 0.1f;
					Invoke ("OUTGameOver", 0.2f);
				}
			}



			// In each type branch, the hit marks the creature as gone: VerificaDesaparece -1,
			// Timer 1000, collider off. This stops a second click or a second lightning from
			// scoring again.
			if (GameEngine.Buracos [Posicao] == 1) { //NORMAL MOLE QUERO KE ME PANQUEM LOGO VEJO KAIS TOOLS TAO AZAP É LAMENTO KE VA N CONTE PR O ACHIEVEMENT 100

				//SE FOI PANCADO COM O MARTELO OU USANDO A TOOL 1 (que é o mesmo q o martelo)
				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
					HammerOrNetHIT (true);
					VerificaDesaparece = -1;
					// A true second argument adds the score and a false one subtracts it. So a
					// hammer earns +100 here and the net costs 200.
					CheckPancada2 (100, true); //CALCULA A NOVA QUANTIA DE SCORE

					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else {
					HammerOrNetHIT (false);
					//PANCADO COM A NET
					VerificaDesaparece = -1;
					CheckPancada2 (200, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}

				//YUHUUUUU BANANA
			} else if (GameEngine.Buracos [Posicao] == 2) {

				//SE NÃO FOI PANCADO COM O MARTELO
				if (!GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
					HammerOrNetHIT (false);

					// Stops counting at 1,000,000 so the stored int stays bounded.
					if (PlayerPrefs.GetInt ("TotalBananas", 0) < 1000000) { // PARA N ULTRAPASSAR 1000 MILHOES
						PlayerPrefs.SetInt ("TotalBananas", PlayerPrefs.GetInt ("TotalBananas", 0) + 1); // +1 BANANA APANHADA
					}

					VerificaDesaparece = -1;
					CheckPancada2 (300, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else if (GameEngine.HammerInHand) {
					HammerOrNetHIT (true);
					//PANQUEM COM O MARTELO, CONTINUA A FUCKING JOGAR P/ APANHAR A BANANA!!!
					VerificaDesaparece = -1;

					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;

					// On levels 6/23 in mode 2, hammering a banana ends the run in slow motion
					// instead of just losing points.
					if ((LevelManager.CurrentLevelPlaying == 6 && LevelManager.InGemorCrystalMode == 2) || 
						(LevelManager.CurrentLevelPlaying == 23 && LevelManager.InGemorCrystalMode == 2)) {
						InSlowMotion = true;
						Time.timeScale = 0.1f;
						Invoke ("OUTGameOver", 0.3f);
					} else {
						CheckPancada2 (500, false); //CALCULA A NOVA QUANTIA DE SCORE
					}

				}
				//YUHUUUUU IRONBANANA
			} else if (GameEngine.Buracos [Posicao] == 3) {

				//PANCADO COM O MARTELO OU TOOL 1
				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {//PANCADO COM O MARTELO
					HammerOrNetHIT (true);

					// The first hammer hit only chips the iron mole (+10, Life to 1). It stays
					// visible and clickable, and the second hit finishes it for +700.
					if (Life == 1) { //SE ESTA NA ULTIMA VIDA trata-se de apanhar para todo o efeito
						VerificaDesaparece = -1;
						CheckPancada2 (700, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Play ("HammerHit");
						Timer = 1000;
						GetComponent<BoxCollider2D> ().enabled = false;
					} else if (Life == 2) { //PRIMEIRA PANCADA, NAO POSSO DESAPARECER, FICO EM VEZ DISSO FIXO E TIRO 10 PONTOS
						CheckPancada2 (10, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						Life--; //MENOS UMA VIDA ME
					}
				} else {
					HammerOrNetHIT (false);
					//PANQUEM COM A NET
					VerificaDesaparece = -1;
					CheckPancada2 (800, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}


				//AH JODE GOLDBANANA
			} else if (GameEngine.Buracos [Posicao] == 4) {

				// Gold group bananas are scored one fruit at a time. A hammer hit instead wipes
				// out the whole group at once.
				if (!GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
					HammerOrNetHIT (false);

					if (PlayerPrefs.GetInt ("TotalBananas", 0) < 1000000) { // PARA N ULTRAPASSAR 1000 MILHOES
						PlayerPrefs.SetInt ("TotalBananas", PlayerPrefs.GetInt ("TotalBananas", 0) + 1); // +1 BANANA APANHADA
					}

					VerificaDesaparece = -1;
					CheckPancada2 (300, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else if (GameEngine.HammerInHand) {
                    HammerOrNetHIT(true);
					//PANQUEM COM O MARTELO, CONTINUA A FUCKING JOGAR P/ APANHAR A BANANA!!!

					//ANTES DE NUMAIS NADA VOU VERIFICAR SE FAXIXE _|_
					if ((LevelManager.CurrentLevelPlaying == 6 && 
						LevelManager.InGemorCrystalMode == 2) || 
						(LevelManager.CurrentLevelPlaying == 23 && 
						LevelManager.InGemorCrystalMode == 2)) {
						VerificaDesaparece = -1;
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Play ("HammerHit");
						Timer = 1000;
						GetComponent<BoxCollider2D> ().enabled = false;
						InSlowMotion = true;
						Time.timeScale = 0.1f;
						Invoke ("OUTGameOver", 0.3f);
					} else {

						VerificaDesaparece = -1;

						CheckPancada2 (500, false); //CALCULA A NOVA QUANTIA DE SCORE

						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
					
						//TODOS ANIMAÇÃO E BOX COLLIDERS DESTROÍDAS
						Component[] Fruits = transform.parent.gameObject.GetComponentsInChildren<Animator> ();

						// Every fruit in the group plays the hit, loses its collider, and is set
						// to Timer 1000. This lets the group-release check in Update see all
						// siblings as done.
						foreach (Animator Fruit in Fruits) {
							Fruit.Play ("HammerHit");
						}

						Fruits = transform.parent.gameObject.GetComponentsInChildren<BoxCollider2D> ();
					
						foreach (BoxCollider2D Fruit in Fruits) {
							Fruit.enabled = false;
						}

						Fruits = transform.parent.gameObject.GetComponentsInChildren<Animacao> ();


						foreach (Animacao Fruit in Fruits) {
							Fruit.Timer = 1000;
						}


					}

				}
				//ZIXE BADBANANA SWITCH
			} else if (GameEngine.Buracos [Posicao] == 5) {

				// Tool 1 and storm hits are ignored on this creature (type 5): no score, no state
				// change, so it stays clickable.
				if (HUDManager.Tool1Active > 0 || LightningStormHit) {
				} else if (GameEngine.HammerInHand) { //SE PANCADO COM O MARTELO DESTROI-SE LOGO TODA AQUELE ZONA
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					CheckPancada2 (2000, false); //CALCULA A NOVA QUANTIA DE SCORE

					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;

				} else { //SE FOR PANCADA C/ NET
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					CheckPancada2 (1000, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}

					
				//ROTTED BANANA
			} else if (GameEngine.Buracos [Posicao] == 6) {

				//SE FOR PANCADA C/ MARTELO OK
				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;

					if ((LevelManager.CurrentLevelPlaying == 6 && LevelManager.InGemorCrystalMode == 2) || (LevelManager.CurrentLevelPlaying == 23 && LevelManager.InGemorCrystalMode == 2)) {
						InSlowMotion = true;
						Time.timeScale = 0.1f;
						Invoke ("OUTGameOver", 0.3f);
					} else {
						CheckPancada2 (100, true); //CALCULA A NOVA QUANTIA DE SCORE
					}

				} else { //SE FOR PANCADO C/ NET, esfrega
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play (); //0 PTS GANHOS,0 PTS PERDIDOS
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
					// Starts the fly-at-camera animation handled in Update. The net hit on this
					// creature scores nothing either way.
					RottenBananaSpecialAnim = true;
				}
				//ORELHUDO
			} else if (GameEngine.Buracos [Posicao] == 7) {

				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					CheckPancada2 (500, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else {
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					CheckPancada2 (700, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}

				//BANANA ESPECIAL DO RAIO
			} else if (GameEngine.Buracos [Posicao] == 8) { //BANANA ESPECIAL

				if (!GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					// Catching the lightning banana arms chain lightning for 5 s through
					// GameEngine.LightningBananaTimer.
					CheckPancada2 (200, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
					GameEngine.LightningBananaTimer = 5;
					Instantiate (Resources.Load ("Other Stuff/Shock"), new Vector3 (5.8f, -3.6f, -7), Quaternion.identity);
				} else {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
					if ((LevelManager.CurrentLevelPlaying == 6 && LevelManager.InGemorCrystalMode == 2) || (LevelManager.CurrentLevelPlaying == 23 && LevelManager.InGemorCrystalMode == 2)) {
						InSlowMotion = true;
						Time.timeScale = 0.1f;
						Invoke ("OUTGameOver", 0.3f);
					} else {
						CheckPancada2 (1000, false); //CALCULA A NOVA QUANTIA DE SCORE
					}

					//SE N VOU DISPARAR UM RAIO, CRIO A BANANA P/ DISPARAR NOVO 
					if (LevelManager.CurrentLevelPlaying == 30 || GameEngine.Buracos [Posicao] != 8) {
						GameObject.Find ("GameEngine").GetComponent<GameEngine> ().CreateLightningBanana = true;
						GameObject.Find ("GameEngine").GetComponent<GameEngine> ().CriaMoleOrBanana ();
					}
				}
			
			
				//NO TORNO PLANET, BANANA ESPECIAL 2 ~GOD~
			} else if (GameEngine.Buracos [Posicao] == 9) { //BANANA ESPECIAL

				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					CheckPancada2 (150, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else {
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					CheckPancada2 (300, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}




				//CRYSTAL PIECE
			} else if (GameEngine.Buracos [Posicao] == -2) {
				//SE NÃO FOI PANCADO COM O MARTELO
                if (!GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					CheckPancada2 (300, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				} else if (GameEngine.HammerInHand) {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					CheckPancada2 (500, false); //CALCULA A NOVA QUANTIA DE SCORE

					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;

					//INICIA FUNÇAO
					GameObject.Find ("GameEngine").GetComponent<GameEngine> ().CaughtCrystal ();
				}




			} else if (GameEngine.Buracos [Posicao] == -3) { //HAMMER BANANA

				if (!GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(false);
					VerificaDesaparece = -1;
					CheckPancada2 (300, true); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("NetHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;

					//MARTELO APANHADO
					GameObject.Find ("HUDS").GetComponent<oClick> ().HammerCaught ();
				} else if (GameEngine.HammerInHand) {
                    HammerOrNetHIT(true);
					VerificaDesaparece = -1;
					CheckPancada2 (500, false); //CALCULA A NOVA QUANTIA DE SCORE

					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = HammerHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
					anim.Play ("HammerHit");
					Timer = 1000;
					GetComponent<BoxCollider2D> ().enabled = false;
				}
			}



			//BOMBA SWITCH
			if (GameEngine.Buracos [Posicao] == -4) {

				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(true);
                    //N IMPORTA SE ESTIVER EM SHOWTIME, PODE PANCAR DE UVAR SE QUISER

					if (Life == 1) {
						VerificaDesaparece = -1;
						CheckPancada2 (100, true); //CALCULA A NOVA QUANTIA DE SCORE

						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = Enters;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						// The explosion reuses the Enters clip rather than the hammer sound.
						anim.Play ("Explode");
						Timer = 1000;
						GetComponent<BoxCollider2D> ().enabled = false;
						// Pulled 0.2 nearer the camera so the explosion draws in front of nearby
						// objects.
						transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 0.2f);
						GameObject.Find ("GameEngine").GetComponent<GameEngine> ().SmallRockDestroid ();

					}

					if (Life == 2) {
						CheckPancada2 (40, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 3) {
						CheckPancada2 (30, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 4) {
						CheckPancada2 (20, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 5) {
						CheckPancada2 (10, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
				} else if (!GameEngine.HammerInHand) {
                    // A net hit on a bomb never lowers its Life. It only costs 10 points.
                    HammerOrNetHIT(false);
					CheckPancada2 (10, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
				}
			}




			//BOMBA MEGA
			if (GameEngine.Buracos [Posicao] == -5) {

				if (GameEngine.HammerInHand || HUDManager.Tool1Active > 0 || LightningStormHit) {
                    HammerOrNetHIT(true);
                    //N IMPORTA SE ESTIVER EM SHOWTIME, PODE PANCAR DE UVAR SE QUISER

					if (Life == 1) {
						VerificaDesaparece = -1;
						CheckPancada2 (100, true); //CALCULA A NOVA QUANTIA DE SCORE

						//iNICIA SOM DE SER PANCADA
						GetComponent<AudioSource> ().clip = Enters;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Play ("Explode");
						Timer = 1000;
						GetComponent<BoxCollider2D> ().enabled = false;
						transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 0.2f);

						// The mega bomb fills a 2x2 block of holes on the 5-wide grid. From hole 0
						// that is 0, 1, 5, 6; from hole 3 it is 3, 4, 8, 9. All four are freed
						// here, because Update skips freeing for code -5.
						if (Posicao == 0) {
							GameEngine.Buracos [0] = 0;
							GameEngine.Buracos [1] = 0;
							GameEngine.Buracos [5] = 0;
							GameEngine.Buracos [6] = 0;
							GameEngine.BuracosMobs [0] = null;
							GameEngine.BuracosMobs [1] = null;
							GameEngine.BuracosMobs [5] = null;
							GameEngine.BuracosMobs [6] = null;
						}

						if (Posicao == 3) {
							GameEngine.Buracos [3] = 0;
							GameEngine.Buracos [4] = 0;
							GameEngine.Buracos [8] = 0;
							GameEngine.Buracos [9] = 0;
							GameEngine.BuracosMobs [3] = null;
							GameEngine.BuracosMobs [4] = null;
							GameEngine.BuracosMobs [8] = null;
							GameEngine.BuracosMobs [9] = null;
						}


						GameObject.Find ("GameEngine").GetComponent<GameEngine> ().StartFire ();
					}

					if (Life == 2) {
						CheckPancada2 (90, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 3) {
						CheckPancada2 (80, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 4) {
						CheckPancada2 (70, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 5) {
						CheckPancada2 (60, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 6) {
						CheckPancada2 (50, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 7) {
						CheckPancada2 (40, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 8) {
						CheckPancada2 (30, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 9) {
						CheckPancada2 (20, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
					if (Life == 10) {
						CheckPancada2 (10, true); //CALCULA A NOVA QUANTIA DE SCORE
						//iNICIA SOM DE SER PANCADO
						GetComponent<AudioSource> ().clip = HammerHit;
						//INICIA SOM
						GetComponent<AudioSource> ().Play ();
						anim.Rebind ();
						anim.Play ("HammerHit");
						Life--;
					}
				} else if (!GameEngine.HammerInHand) {
                    HammerOrNetHIT(false);
					CheckPancada2 (10, false); //CALCULA A NOVA QUANTIA DE SCORE
					//iNICIA SOM DE SER PANCADO
					GetComponent<AudioSource> ().clip = NetHit;
					//INICIA SOM
					GetComponent<AudioSource> ().Play ();
				}
			}



			//Caso queiram fazer brincadeiras com os martelos e net Switch....
			if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29) {
				if (LevelManager.InGemorCrystalMode == 2) {
					GameEngine.HammerInHand = !GameEngine.HammerInHand;
				}
			}

		}
	}



	/// <summary>
	/// Applies a score change, shows the floating score, and, when Sinal is true and a lightning
	/// banana is active, starts chain lightning. Sinal true adds hudScore and false subtracts it.
	/// </summary>
	void CheckPancada2 (int hudScore, bool Sinal)
	{

		//TUTORIAIS
		if (!Tutorials.TutorialFinished) {
			// The score value identifies the finishing hit: 700 is the iron mole's net score here,
			// and 200 on level 20 is a mole netted or the lightning banana caught.
			if (LevelManager.CurrentLevelPlaying == 9 && hudScore == 700) { //ULTIMO TUTORIAL TERMINA COM A IRONMOLE FINAL
				Destroy (GameObject.Find ("TutorialLeft(Clone)")); //DESTROI O TUTORIAL E ACABO
				Tutorials.TutorialFinished = true;
			} else if (LevelManager.CurrentLevelPlaying == 20 && hudScore == 200) {
				Destroy (GameObject.Find ("TutorialLeft(Clone)"));
				Tutorials.TutorialFinished = true;
				GameObject.Find ("HUDS").GetComponent<oClick> ().ChangeToHammer (); //MUDO O BOTAO AO MESMO TEMPO
				//É NESTE POINT Q A PLAYER PODE JOGAR NA FERRAMENTA QUE QUER, MARTELOOU NET!!!
			}
		}



		Color ScoreColor = new Color (0f, 0, 0); //COR

		if (Sinal) {
			if (GameEngine.LightningBananaTimer > 0) {
				// Only the first creature hit starts a chain. Forwarded hits arrive with
				// LightningNumberHits above 0 and take the else branch below.
				if (LightningNumberHits == 0 && !LightningStormHit) { //SE SOU APANHADA POR ALGUMA BANANA CLICA-ME SE ESTOU APENAS 3 BURACOS DE DISTANCIA DE ALGUMA BANANA E MAIS NENHUM MOB FOI CLICADO. NECESSARIA CENA DE BANANA LECA

					// Every other active creature on the board is struck, not only nearby ones.
					for (int i = 0; i < GameEngine.BuracosMobs.Length; i++) {
						if (GameEngine.BuracosMobs [i] != null && GameEngine.BuracosMobs [i].GetComponent<BoxCollider2D> ().isActiveAndEnabled) {//SE EXISTE ALGUMA COISA N BURACO e é ACTIVA TBM
							if (GameEngine.BuracosMobs [i] != gameObject) { //SE N SOU EU 
								//SE FOR MOLE OU BANANA COM MARTELO E O OUTRO MOB TBM É MOLE ...
								if (GameEngine.Buracos [Posicao] == 1 || GameEngine.Buracos [Posicao] == 3 || GameEngine.Buracos [Posicao] == 7 || GameEngine.Buracos [Posicao] == 9) { //SE SOU MOLE
									Animacao OtherMob = GameEngine.BuracosMobs [i].GetComponent<Animacao> (); //INFORMACAO DA OUTRA MOLE
									if (GameEngine.Buracos [OtherMob.Posicao] == 1 || GameEngine.Buracos [OtherMob.Posicao] == 3 || GameEngine.Buracos [OtherMob.Posicao] == 7 || GameEngine.Buracos [OtherMob.Posicao] == 9) {

										//E AFINAL A OUTRA TBM SE DE COMAR A KEM NOS VÊM
										float ByDefaultAngle = 0; //se eu estou onde ela estiver o centro da caixa, logo angulo 0 por defeito CUTREEEEE
										// The base angle comes from the quadrant where the target
										// lies relative to this creature. Ties on x or y fall into
										// the earlier branches.
										if (GameEngine.BuracosMobs [i].transform.position.x >= transform.position.x && GameEngine.BuracosMobs [i].transform.position.y >= transform.position.y) {
											ByDefaultAngle = 180;
										} else if (GameEngine.BuracosMobs [i].transform.position.x > transform.position.x && GameEngine.BuracosMobs [i].transform.position.y < transform.position.y) {
											ByDefaultAngle = 90;
										} else if (GameEngine.BuracosMobs [i].transform.position.x <= transform.position.x && GameEngine.BuracosMobs [i].transform.position.y <= transform.position.y) {
											ByDefaultAngle = 0;
										} else if (GameEngine.BuracosMobs [i].transform.position.x < transform.position.x && GameEngine.BuracosMobs [i].transform.position.y > transform.position.y) {
											ByDefaultAngle = 270;
										}
										//MOLE VEM DA ESQUERDA CIMA = 270 º
										//MOLE VEM DA ESQUERDA  BAIXO = 0 º
										//MOLE VEM DA DIREITA BAIXO = 90 º
										//MOLE VEM DA DIREITA CIMA = 180 º

										float Comprimento = Mathf.Abs (GameEngine.BuracosMobs [i].transform.position.x - transform.position.x);
										float Altura = Mathf.Abs (GameEngine.BuracosMobs [i].transform.position.y - transform.position.y);

										// The base angle is then tilted by up to 45 degrees using
										// the ratio of the shorter side to the longer one. For a
										// target 3 right and 1.8 up: base 180, Altura 1.8 <
										// Comprimento 3, so 180 + 1.8/3*45 = 207.
										if (Altura >= Comprimento) {
											if (ByDefaultAngle == 0 || ByDefaultAngle == 180) {
												ByDefaultAngle = 90 + ByDefaultAngle - ((Comprimento / Altura) * 45);
											} else {
												ByDefaultAngle += (Comprimento / Altura * 45);
											}
										} else {
											if (ByDefaultAngle == 90 || ByDefaultAngle == 270) {
												ByDefaultAngle = 90 + ByDefaultAngle - ((Altura / Comprimento) * 45);
											} else {
												ByDefaultAngle += (Altura / Comprimento * 45);
											}
										}

										//DEFINIR ANGULO
										GameObject Shock = Instantiate (Resources.Load ("Other Stuff/MyChainLightning"), new Vector3 (transform.position.x, transform.position.y + 0.4f, -10f), Quaternion.identity) as GameObject;
										Shock.transform.eulerAngles = new Vector3 (ByDefaultAngle, 270, 270);

										//DEFINIR TAMANHO
										float TamanhoX = 0;



										// The hole spacing is 3 across and 1.8 down, so one step
										// in either direction gives a length near 1. For the
										// example above: 0.45*(1.8/1.8) + 0.9*(3/3) = 1.35.
										if (Comprimento == 0) { //EIXO X O MESMO -> SCALING SO NO YYYYY
											TamanhoX = 0.65f * (Altura / 1.8f);
										} else {
											if (Altura == 0) { //EIXO Y O MESMO -> SCALING SO NO XXXXX
												TamanhoX = 1.1f * (Comprimento / 3.0f);
											} else {
												TamanhoX = 0.45f * (Altura / 1.8f) + 0.9f * (Comprimento / 3.0f);
											}
										}

										Shock.GetComponent<ParticleSystem> ().startSize = TamanhoX;

										// Raised before forwarding, so the target's own
										// CheckPancada2 takes the decrement branch instead of
										// starting another chain.
										LightningNumberHits++;
										// These two toggles cancel the inversion the target's
										// CheckPancada applies. HammerInHand is the same after
										// this block as before it.
										if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29) {
											if (LevelManager.InGemorCrystalMode == 2) {
												GameEngine.HammerInHand = !GameEngine.HammerInHand;
											}
										}

										// This runs the target's full hit logic synchronously,
										// including its score and its own floating text.
										OtherMob.ClicarCenas ();

										if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29) {
											if (LevelManager.InGemorCrystalMode == 2) {
												GameEngine.HammerInHand = !GameEngine.HammerInHand;
											}
										}

										//EFEITO EXTRA PARA DAR A ENTENDER QUE SOFREU
										Instantiate (Resources.Load ("Other Stuff/QuickShock"), new Vector3 (OtherMob.transform.position.x + 0.2f, OtherMob.transform.position.y + 0.8f, OtherMob.transform.position.z - 0.5f), Quaternion.identity);
									}

									//SE FOR BOSS OLD BOSS1
									if (LevelManager.CurrentLevelPlaying == 30) {
										GameEngine GameEngineGO = GameObject.Find ("GameEngine").GetComponent<GameEngine> ();

										//E AFINAL A OUTRA TBM SE DE COMAR A KEM NOS VÊM
										float ByDefaultAngle = 0; //se eu estou onde ela estiver o centro da caixa, logo angulo 0 por defeito CUTREEEEE
										if (GameEngineGO.TheBoss.transform.position.x >= transform.position.x && GameEngineGO.TheBoss.transform.position.y >= transform.position.y) {
											ByDefaultAngle = 180;
										} else if (GameEngineGO.TheBoss.transform.position.x > transform.position.x && GameEngineGO.TheBoss.transform.position.y < transform.position.y) {
											ByDefaultAngle = 90;
										} else if (GameEngineGO.TheBoss.transform.position.x <= transform.position.x && GameEngineGO.TheBoss.transform.position.y <= transform.position.y) {
											ByDefaultAngle = 0;
										} else if (GameEngineGO.TheBoss.transform.position.x < transform.position.x && GameEngineGO.TheBoss.transform.position.y > transform.position.y) {
											ByDefaultAngle = 270;
										}
										//MOLE VEM DA ESQUERDA CIMA = 270 º
										//MOLE VEM DA ESQUERDA  BAIXO = 0 º
										//MOLE VEM DA DIREITA BAIXO = 90 º
										//MOLE VEM DA DIREITA CIMA = 180 º

										float Comprimento = Mathf.Abs (GameEngineGO.TheBoss.transform.position.x - transform.position.x);
										float Altura = Mathf.Abs (GameEngineGO.TheBoss.transform.position.y - transform.position.y);

										if (Altura >= Comprimento) {
											if (ByDefaultAngle == 0 || ByDefaultAngle == 180) {
												ByDefaultAngle = 90 + ByDefaultAngle - ((Comprimento / Altura) * 45);
											} else {
												ByDefaultAngle += (Comprimento / Altura * 45);
											}
										} else {
											if (ByDefaultAngle == 90 || ByDefaultAngle == 270) {
												ByDefaultAngle = 90 + ByDefaultAngle - ((Altura / Comprimento) * 45);
											} else {
												ByDefaultAngle += (Altura / Comprimento * 45);
											}
										}

										//DEFINIR ANGULO
										GameObject Shock = Instantiate (Resources.Load ("Other Stuff/MyChainLightning"), new Vector3 (transform.position.x, transform.position.y + 0.4f, -10f), Quaternion.identity) as GameObject;
										Shock.transform.eulerAngles = new Vector3 (ByDefaultAngle, 270, 270);

										//DEFINIR TAMANHO
										float TamanhoX = 0;



										if (Comprimento == 0) { //EIXO X O MESMO -> SCALING SO NO YYYYY
											TamanhoX = 0.65f * (Altura / 1.8f);
										} else {
											if (Altura == 0) { //EIXO Y O MESMO -> SCALING SO NO XXXXX
												TamanhoX = 1.1f * (Comprimento / 3.0f);
											} else {
												TamanhoX = 0.45f * (Altura / 1.8f) + 0.9f * (Comprimento / 3.0f);
											}
										}

										Shock.GetComponent<ParticleSystem> ().startSize = TamanhoX;

										GameEngineGO.Boss2SHOCKED ();
									}
								}
							} else { //EU SOU O ESCOLHIDO LOGO VOU APENAS MOSTRAR O EFEITO
								Instantiate (Resources.Load ("Other Stuff/QuickShock"), new Vector3 (GameEngine.BuracosMobs [i].transform.position.x + 0.2f, GameEngine.BuracosMobs [i].transform.position.y + 0.8f, GameEngine.BuracosMobs [i].transform.position.z - 0.5f), Quaternion.identity);
							}
						}
					}

					HUDManager.SCORE = HUDManager.SCORE + hudScore;
					Scoring = "+" + hudScore;
				} else { //SE NÃO EXECUTAR EU ]MESMO
					// A forwarded chain hit consumes one count. Once every forwarded hit has
					// returned, the counter is back to 0.
					LightningNumberHits--;
					HUDManager.SCORE = HUDManager.SCORE + hudScore;
					Scoring = "+" + hudScore;
				}

			} else {

				// Lifetime counters: the achievement call repeats on every hit once the total
				// reaches 1000.
				if (GameEngine.Buracos [Posicao] == 1 || GameEngine.Buracos [Posicao] == 3) {
					//ACHIEVEMENT 1000 MOLES PANCADAS
					PlayerPrefs.SetInt ("TotalMolesWhacked", PlayerPrefs.GetInt ("TotalMolesWhacked", 0) + 1);
					if (PlayerPrefs.GetInt ("TotalMolesWhacked", 0) >= 1000) {
						MiniAchievements.DoAchievement ("achievement_whack_1000_moles"); //EXECUTA CASSO TENHA ATINGIDO 1000 MOLES
					}
				}

				if (GameEngine.Buracos [Posicao] == 2 || GameEngine.Buracos [Posicao] == 4) {
					//ACHIEVEMENT 1000 BANANAS APANHADAS
					PlayerPrefs.SetInt ("TotalBananasCaught", PlayerPrefs.GetInt ("TotalBananasCaught", 0) + 1);
					if (PlayerPrefs.GetInt ("TotalBananasCaught", 0) >= 1000) {
						MiniAchievements.DoAchievement ("achievement_catch_1000_bananas"); //EXECUTA CASSO TENHA ATINGIDO 1000 BANANAS
					}
				}

				HUDManager.SCORE = HUDManager.SCORE + hudScore;
				Scoring = "+" + hudScore;
			}

			// Green for a gain, red for a loss.
			ScoreColor = new Color32 (0, 200, 0, 255);

		} else {
			HUDManager.SCORE = HUDManager.SCORE - hudScore;
			Scoring = "-" + hudScore;
			ScoreColor = new Color32 (255, 0, 0, 255);
		}

		// SE EXISTE UM PRINT JÁ CRIADO, DESTROIO
		if (ScoringTheScoreHUD != null) {
			Destroy (ScoringTheScoreHUD);
		}
		if (ScoringTheBananaScoreHUD != null) {
			Destroy (ScoringTheBananaScoreHUD);
		}

		//CRIO O SCORE ÀQUELE RESPECTIVO BURACO
		ScoringTheScoreHUD = Instantiate (ScoreHUD, new Vector3 (transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);

		ScoringTheScoreHUD.GetComponent<MiniTextMesh> ().ChangeValue (ScoreColor, Scoring);

		//SE PANQUEI COM A REDE (sinal =true) CRIO A BANANINHA INDIVIUAL
		if (GameEngine.Buracos [Posicao] == 2 || GameEngine.Buracos [Posicao] == 4) {
			if (Sinal) {
				Invoke ("PlusBananaHUD", 0.5f);
			}
		}
	}

	//O SCRIPT DA BANANINHA INDIVIDUAL JA INICIA APENAS A BANANINHA 1 VEZ
	void PlusBananaHUD ()
	{
		ScoringTheBananaScoreHUD = Instantiate (BananaScoreHUD, new Vector3 (transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
	}

	//SE DESTRUIDA, SE SCORE NO ECRAN DESTROOI TB
	void OnDestroy ()
	{
		// Removes the floating texts together with the creature, so none are left orphaned in the
		// scene.
		if (ScoringTheScoreHUD != null) {
			Destroy (ScoringTheScoreHUD);
		}
		if (ScoringTheBananaScoreHUD != null) {
			Destroy (ScoringTheBananaScoreHUD);
		}
	}
}
