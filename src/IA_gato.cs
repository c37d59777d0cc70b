/*
 * Runs the cat as a per-frame state machine driven mostly by public static flags set by the click,
 * ball and wall scripts. Update first handles walking to a clicked floor point. It then plays the
 * clip for animacao, turns the cat toward the target of the active action, walks it there, and
 * switches to that action's arrival state. A shared countdown, tempocutucada, ends pokes, eating,
 * calls and play once it reaches zero. Some clips chain into others through tempoanimacao, and
 * finishing clip 5 clears AI_Cavalo.vivo, which kills the horse.
 */
using System;
using UnityEngine;


[Serializable]
public class IA_gato : MonoBehaviour
{
	public int smooth;


	/// <summary>
	/// This is the floor point from the last floor click, and it starts as the zero vector.
	/// </summary>
	private Vector3 targetPosition;


	public float speed;


	public Vector3 dir;


	public float dist;


	public float move;


	/// <summary>
	/// Cleared by a floor click and set again by the shared timer reset. While true and nothing
	/// else is active, the cat idles.
	/// </summary>
	public bool entrou;


	[NonSerialized]
	public static bool comendo;


	[NonSerialized]
	public static bool chamou;


	[NonSerialized]
	public static bool arranhar;


	[NonSerialized]
	public static bool dormindo;


	[NonSerialized]
	public static bool deitado;


	[NonSerialized]
	public static bool play;


	[NonSerialized]
	public static bool deitar;


	[NonSerialized]
	public static bool clicoupata;


	[NonSerialized]
	public static bool clicoupataorelha;


	[NonSerialized]
	public static bool clicouplano;


	[NonSerialized]
	public static bool cInicio;


	[NonSerialized]
	public static bool sentado;


	[NonSerialized]
	public static bool chamando;


	public GameObject comidaRacao;


	public GameObject comidaAgua;


	public GameObject arranhador;


	public GameObject cama;


	public GameObject inicio;


	/// <summary>
	/// This is a clip code from 1 to 19, mapped to clip names in Update.
	/// </summary>
	public int animacao;


	[NonSerialized]
	public static float fome;


	public GameObject[] andar;


	public GameObject esquerda;


	public GameObject direita;


	public GameObject casa;


	public GameObject Ocamera;


	public float TAndar = 3.5f;


	public int RAndar = 5;


	public bool cutucada;


	/// <summary>
	/// This countdown is shared by every timed action. Several branches set it and several may
	/// decrement it in the same frame. At zero or below, the reset block clears most action flags
	/// and sets it back to 5.
	/// </summary>
	[NonSerialized]
	public static float tempocutucada;


	/// <summary>
	/// Holds the clip used while poked and the clip played on arriving at a floor point.
	/// </summary>
	public int Randomcutucada;


	[NonSerialized]
	public static bool brincar;


	public GameObject bolinha;


	[NonSerialized]
	public static bool brincarB;


	public GameObject disco;


	[NonSerialized]
	public static bool brincarD;


	[NonSerialized]
	public static bool Pdireita;


	[NonSerialized]
	public static bool Pesquerda;


	[NonSerialized]
	public static bool ROTACAO;


	[NonSerialized]
	public static bool Mdireita;


	[NonSerialized]
	public static bool Mesquerda;


	[NonSerialized]
	public static bool comer;


	[NonSerialized]
	public static bool comertoc;


	[NonSerialized]
	public static bool beber;


	[NonSerialized]
	public static bool entendiado;


	[NonSerialized]
	public static bool relaxado;


	public float velFrent;


	public float velGirar;


	public Vector3 DistV;


	public Quaternion rotQ;


	/// <summary>
	/// This is the range, 35 units on x and z, within which the cat walks toward a target; rminF,
	/// 0.1, is the arrival box.
	/// </summary>
	public float rmaxF;


	public float rmedF;


	public float rminF;


	public bool seguir;


	/// <summary>
	/// Chains clips together. It is not reset when a clip changes, so time left over from one clip
	/// carries into the next.
	/// </summary>
	public float tempoanimacao;


	public virtual void Start()
	{
		tempoanimacao = 5f;
		entrou = true;
		speed = 0.1f;
		relaxado = true;
		tempocutucada = 1.7f;
		fome = 54;
		animacao = 2;
		seguir = true;
		rmaxF = 35;
		rmedF = 5;
		rminF = 0.1f;
	}

	public virtual void Update()
	{
		bool sim = true;
		if (entrou == sim && !cutucada && !clicoupata && !clicoupataorelha && !comer && !deitar && !deitado && !cInicio && !chamando && !chamou && !brincarB && !Bolinha.segurando && !play && !beber && !arranhar && !comertoc)
		{
			animacao = 2;
		}
		// Floor walking runs only when no other action or seated flag is set.
		if (!clicoupata && !clicoupataorelha && !comer && !deitar && !deitado && !cInicio && !sentado && !chamando && !chamou && !brincarB && !Bolinha.segurando && !play && !beber && !arranhar && !comertoc)
		{
			if (clicouplano == sim && Input.GetKeyDown(KeyCode.Mouse0))
			{
				entrou = false;
				smooth = 1;
				// Raycasting against a horizontal plane at the cat's height gives the ground point
				// under the cursor, and the cat turns to face it.
				Plane chao = new Plane(Vector3.up, transform.position);
				Ray raio = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (chao.Raycast(raio, out float distancia))
				{
					Vector3 ponto = raio.GetPoint(distancia);
					targetPosition = raio.GetPoint(distancia);
					Quaternion rotacao = Quaternion.LookRotation(ponto - transform.position);
					transform.rotation = rotacao;
				}
			}
			dir = targetPosition - transform.position;
			dist = dir.magnitude;
			// The step is clamped: if the remaining distance is no more than this frame's step,
			// the cat snaps onto the target. For example, at speed 0.5 and 60 fps the step is
			// about 0.0083.
			move = speed * Time.deltaTime;
			if (!(dist <= move))
			{
				transform.position = transform.position + dir.normalized * move;
			}
			else
			{
				transform.position = targetPosition;
			}
			transform.position = transform.position + (targetPosition - transform.position).normalized * speed * Time.deltaTime;
			// The new speed takes effect next frame. At 0.5 or more away the cat runs at 0.5 with
			// clip 13. Between 0.01 and 0.5 it walks at 0.3 with clip 4 and rerolls an arrival
			// clip from 1 to 3. Closer than that, after a click, it plays that clip and clears
			// clicouplano.
			if (!(dist < 0.5f))
			{
				speed = 0.5f;
				animacao = 13;
			}
			else if (!(dist < 0.01f) && !(dist >= 0.5f))
			{
				Randomcutucada = UnityEngine.Random.Range(1, 4);
				speed = 0.3f;
				animacao = 4;
			}
			else if (!entrou)
			{
				animacao = Randomcutucada;
				clicouplano = false;
			}
		}
		if (brincarB == sim || brincarD == sim)
		{
			brincar = true;
		}
		else
		{
			brincar = false;
		}
		// While ROTACAO is set, no clip changes are issued.
		if (!ROTACAO)
		{
			if (animacao == 1)
			{
				animation.CrossFade("fightIdle");
			}
			if (animacao == 2)
			{
				animation.CrossFade("idleSmell");
			}
			if (animacao == 3)
			{
				animation.CrossFade("idleSmell");
			}
			if (animacao == 4)
			{
				animation.CrossFade("walk");
			}
			if (animacao == 5)
			{
				animation.CrossFade("attackDownLeft");
			}
			if (animacao == 6)
			{
				animation.CrossFade("attackUp");
			}
			if (animacao == 7)
			{
				animation.CrossFade("B_picks");
			}
			if (animacao == 8)
			{
				animation.CrossFade("B_wash");
			}
			if (animacao == 9)
			{
				animation.CrossFade("eating");
			}
			if (animacao == 10)
			{
				animation.CrossFade("eating");
			}
			if (animacao == 11)
			{
				animation.CrossFade("End Eating");
			}
			if (animacao == 12)
			{
				animation.CrossFade("B_cry");
			}
			if (animacao == 13)
			{
				animation.CrossFade("run");
			}
			if (animacao == 14)
			{
				animation.CrossFade("A_nail_pole_start");
			}
			if (animacao == 15)
			{
				animation.CrossFade("jumping");
			}
			if (animacao == 16)
			{
				animation.CrossFade("A_nail_pole_end");
			}
			if (animacao == 17)
			{
				animation.CrossFade("C_sleep");
			}
			if (animacao == 18)
			{
				animation.CrossFade("D_idle");
			}
			if (animacao == 19)
			{
				animation.CrossFade("E_idle");
			}
		}
		// These blocks run in order, so when several flags are set, the last matching block
		// decides DistV, with water winning over food.
		if (brincarB == sim)
		{
			DistV = transform.position - bolinha.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		if (cInicio == sim || chamando == sim)
		{
			DistV = transform.position - inicio.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		if (arranhar == sim)
		{
			DistV = transform.position - arranhador.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		if (deitar == sim)
		{
			DistV = transform.position - cama.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		if (comer == sim || comertoc == sim)
		{
			DistV = transform.position - comidaRacao.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		if (beber == sim)
		{
			DistV = transform.position - comidaAgua.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		}
		// Uses the same 180-degree trick as the horse, because DistV points from the target to the
		// cat.
		if (comer == sim || deitar == sim || cInicio == sim || chamando == sim || brincarB == sim || beber == sim || arranhar == sim || comertoc == sim)
		{
			Quaternion rotacaoAtual = transform.rotation;
			Vector3 angulos = rotacaoAtual.eulerAngles;
			angulos.y = rotQ.eulerAngles.y + 180;
			rotacaoAtual.eulerAngles = angulos;
			transform.rotation = rotacaoAtual;
		}
		// Water: on arrival the cat starts the 13 s eating state with clip 9. Beyond 35 units it
		// does not move and only sets the poke clip.
		if (!comer && beber == sim && !comendo && !comertoc)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				comendo = true;
				animacao = 9;
				tempocutucada = 13;
			}
			else
			{
				animacao = 4;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				transform.Translate(0, 0, 0.4f * Time.deltaTime);
			}
			else
			{
				Randomcutucada = 9;
			}
		}
		// Food: the cat runs at 0.8 with clip 13, and arrival starts clip 5, which later chains
		// into eating and kills the horse.
		if (comer == sim && !beber && !comendo)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				comendo = true;
				animacao = 5;
				tempocutucada = 13;
			}
			else
			{
				animacao = 13;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				transform.Translate(0, 0, 0.8f * Time.deltaTime);
			}
			else
			{
				Randomcutucada = 9;
			}
		}
		// The alternate bowl uses the jump clip, 15, at 0.6.
		if (comertoc == sim && !beber && !comendo)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				comendo = true;
				animacao = 5;
				tempocutucada = 13;
			}
			else
			{
				animacao = 15;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				transform.Translate(0, 0, 0.6f * Time.deltaTime);
			}
			else
			{
				Randomcutucada = 9;
			}
		}
		// Bed: on arrival the cat lies down for a 3 s timer, and when that runs out it falls
		// asleep below.
		if (deitar == sim)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				deitado = true;
				deitar = false;
				tempocutucada = 3;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				animacao = 4;
				transform.Translate(0, 0, 0.4f * Time.deltaTime);
			}
		}
		// Start point: on arrival the cat sits.
		if (cInicio == sim)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				cInicio = false;
				sentado = true;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				animacao = 4;
				transform.Translate(0, 0, 0.3f * Time.deltaTime);
			}
		}
		// && binds tighter than ||, so this reads as (chamando and not chamou) or (arranhar and
		// not chamou). On arrival the call starts with a 1.3 s timer.
		if (chamando == sim && !chamou || arranhar == sim && !chamou)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				chamando = false;
				arranhar = false;
				chamou = true;
				tempocutucada = 1.3f;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				animacao = 4;
				transform.Translate(0, 0, 0.3f * Time.deltaTime);
			}
		}
		// With the ball loose, arriving plays clip 5, and a cat farther away runs at 0.5.
		if (brincarB == sim && !Bolinha.segurando && !play)
		{
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				animacao = 5;
				tempoanimacao = 5f;
				Debug.Log("brincar false");
			}
			else if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				animacao = 13;
				transform.Translate(0, 0, 0.5f * Time.deltaTime);
			}
		}
		// With the ball held, reaching it starts play with a 1 s timer and clears the hold.
		if (brincarB == sim && Bolinha.segurando == sim && !play)
		{
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
			{
				animacao = 4;
				transform.Translate(0, 0, 0.3f * Time.deltaTime);
			}
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
			{
				play = true;
				Bolinha.segurando = false;
				tempocutucada = 1;
				Debug.Log("animacao play");
			}
		}
		if (cutucada == sim)
		{
			animacao = Randomcutucada;
			tempocutucada -= Time.deltaTime;
		}
		// During a call, clip 14 plays until the timer falls below 0.1, which is about 1.2 s of a
		// 1.3 s timer, and then clip 15.
		if (chamou == sim)
		{
			if (!(tempocutucada < 0.1f))
			{
				animacao = 14;
				tempocutucada -= Time.deltaTime;
			}
			else
			{
				animacao = 15;
			}
		}
		if (chamando == sim && chamou == sim)
		{
			animacao = 16;
			tempocutucada -= Time.deltaTime;
		}
		if (clicoupata == sim)
		{
			animacao = 8;
			tempocutucada -= Time.deltaTime;
		}
		if (clicoupataorelha == sim)
		{
			animacao = 7;
			tempocutucada -= Time.deltaTime;
			Debug.Log("clicoumesmo");
		}
		if (comendo == sim)
		{
			tempocutucada -= Time.deltaTime;
		}
		if (deitado == sim)
		{
			animacao = 3;
			tempocutucada -= Time.deltaTime;
		}
		if (dormindo == sim)
		{
			animacao = 17;
		}
		// Sleep persists after the reset below, because the reset does not clear deitado or
		// dormindo; only a floor click from Cutucada does.
		if (deitado == sim && !(tempocutucada > 0))
		{
			dormindo = true;
		}
		if (play == sim)
		{
			animacao = 6;
			tempocutucada -= Time.deltaTime;
		}
		// When play's timer runs out, Bolinha is told to drop the ball.
		if (play == sim && !(tempocutucada > 0))
		{
			Bolinha.soltarbola = true;
		}
		// After eating, the cat walks back to the start point.
		if (comendo == sim && !(tempocutucada > 0))
		{
			comendo = false;
			cInicio = true;
		}
		// This shared reset leaves deitado, dormindo, deitar, sentado, arranhar, cInicio and
		// brincarB untouched.
		if (!(tempocutucada > 0))
		{
			cutucada = false;
			clicoupata = false;
			clicoupataorelha = false;
			entrou = true;
			comendo = false;
			comer = false;
			comertoc = false;
			beber = false;
			chamou = false;
			chamando = false;
			play = false;
			tempocutucada = 5f;
		}
		// Sitting idles unless a poke or a call is playing.
		if (sentado == sim && !cutucada && !clicoupata && !clicoupataorelha && !chamando && !chamou)
		{
			animacao = 2;
		}
		// Each timed clip counts down from 5. Clip 3 switches the poke clip to 6 after 1.5 s, clip
		// 1 to 2 after 1.2 s, and clip 6 to 2 after 2.81 s. Clips 9 and 5 move on after 0.68 s.
		if (animacao == 3 || animacao == 1 || animacao == 6 || animacao == 9 || animacao == 5)
		{
			tempoanimacao -= Time.deltaTime;
		}
		if (animacao == 3 && !(tempoanimacao > 3.5f))
		{
			tempoanimacao = 5f;
			Randomcutucada = 6;
		}
		if (animacao == 1 && !(tempoanimacao > 3.8f))
		{
			tempoanimacao = 5f;
			Randomcutucada = 2;
		}
		if (animacao == 6 && !(tempoanimacao > 2.19f))
		{
			tempoanimacao = 5f;
			Randomcutucada = 2;
		}
		if (animacao == 9 && !(tempoanimacao > 4.32f))
		{
			tempoanimacao = 5f;
			animacao = 10;
		}
		if (animacao == 5 && !(tempoanimacao > 4.32f))
		{
			tempoanimacao = 5f;
			animacao = 9;
			// comendo is cleared only while the horse is still alive, which lets the food approach
			// run once more and restart the 13 s eating timer.
			if (AI_Cavalo.vivo == sim)
			{
				comendo = false;
			}
			AI_Cavalo.vivo = false;
		}
	}

	/// <summary>
	/// Clicking the cat starts a poke with a 1.7 s timer. Random.Range with ints excludes the
	/// maximum, so the clip is 6 or 7.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			cutucada = true;
			tempocutucada = 1.7f;
			Randomcutucada = UnityEngine.Random.Range(6, 8);
			Debug.Log("cutucou aranha" + Randomcutucada);
		}
	}
}
