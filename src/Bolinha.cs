/*
 * Lets the player hold a ball under the pointer and then let it go. While pegou is set, holding
 * Fire1 pins the ball kinematically at Distance along the camera ray and keeps tempo at 3.5.
 * Releasing hands the ball back to physics and tempo starts counting down. When tempo reaches
 * zero, Update clears pegou and sets the IA_gato flags that end play and send the cat back to
 * start.
 */
using System;
using UnityEngine;


[Serializable]
public class Bolinha : MonoBehaviour
{
	public Camera cameramira;


	public float Distance = 10;


	public Ray raio;


	public Texture nclicado;


	public Texture clicado;


	public GameObject bolinha;


	public int vel = 1;


	[NonSerialized]
	public static bool pegou;


	[NonSerialized]
	public static float tempo;


	public string resultado;


	public int temposegurando;


	[NonSerialized]
	public static bool segurando;


	[NonSerialized]
	public static bool soltarbola;


	public float massa;


	public Vector3 pos;


	public virtual void Start()
	{
		tempo = 3.5f;
		vel = 10;
	}

	public virtual void Update()
	{
		if (!(tempo > 0))
		{
			pegou = false;
			tempo = 3.5f;
			IA_gato.brincarB = false;
			IA_gato.relaxado = true;
			IA_gato.cInicio = true;
		}
	}

	public virtual void FixedUpdate()
	{
		bool sim = true;
		// Outside ball play, and with the welcome popup closed, the ball is frozen in place.
		if (!IA_gato.brincarB && !PopAppGato.bemvindo)
		{
			bolinha.rigidbody.useGravity = false;
			bolinha.rigidbody.isKinematic = true;
		}
		if (pegou == sim)
		{
			// A hold ends when temposegurando passes 200 or when IA_gato sets soltarbola.
			if (Input.GetButton("Fire1") && temposegurando <= 200 && !soltarbola)
			{
				renderer.material.mainTexture = clicado;
				raio = cameramira.ScreenPointToRay(Input.mousePosition);
				pos = raio.GetPoint(Distance);
				bolinha.rigidbody.MovePosition(pos);
				tempo = 3.5f;
				segurando = true;
				bolinha.rigidbody.useGravity = false;
				bolinha.rigidbody.isKinematic = true;
			}
			else
			{
				tempo -= Time.deltaTime;
				renderer.material.mainTexture = nclicado;
				segurando = false;
				bolinha.rigidbody.useGravity = true;
				bolinha.rigidbody.isKinematic = false;
			}
			// tempo stays at 3 or above only while the ball is held or in the first half second
			// after release. The force has no effect on the kinematic held ball, so it only pushes
			// the ball up and forward during that half second. With a 0.02 s step, 61*0.02 = 1.22
			// and the int cast adds 1 per step, so 200 is reached after about 4 s.
			if (!(tempo < 3))
			{
				temposegurando = (int)(temposegurando + 61 * Time.deltaTime);
				bolinha.rigidbody.AddForce(new Vector3(0, 350 * Time.deltaTime, 690 * Time.deltaTime));
				massa -= Time.deltaTime;
			}
			else
			{
				// Once the release window has passed, the hold counter and release flag are reset
				// so the next grab is accepted.
				temposegurando = 0;
				soltarbola = false;
			}
		}
	}

	public virtual void OnGUI()
	{
	}
}
