/*
 * Moves a horse between the waypoints in rota. It walks slowly toward a randomly chosen waypoint,
 * idles there until a timer runs out, then picks another. The static vivo, espantado and tempo are
 * shared with the cat scripts. Setting espantado makes the horse gallop and keep picking new
 * waypoints, setting tempo to 0 ends a pause at once, and clearing vivo stops all movement and
 * plays the death clip. Each frame the clip is chosen first, then the facing, then the movement.
 */
using System;
using UnityEngine;


[Serializable]
public class AI_Cavalo : MonoBehaviour
{
	public int animacao;


	[NonSerialized]
	public static bool vivo;


	public bool pausa;


	[NonSerialized]
	public static bool espantado;


	[NonSerialized]
	public static float tempo = 15;


	public int rotarandom;


	public GameObject[] rota;


	public Vector3 DistV;


	public Quaternion rotQ;


	public float rmaxF;


	public float rmedF;


	public float rminF;


	public virtual void Start()
	{
		espantado = false;
		vivo = true;
		pausa = false;
		tempo = 10;
		rmaxF = 35;
		rmedF = 5;
		rminF = 0.1f;
	}

	public virtual void Update()
	{
		bool sim = true;
		// Clip codes are 1 idle, 2 walk, 3 gallop and 4 death. They are set further down in this
		// same Update, so the clip played always reflects the previous frame's code.
		if (animacao == 1)
		{
			animation.CrossFade("Idle03");
		}
		if (animacao == 2)
		{
			animation.CrossFade("Tarsus");
		}
		if (animacao == 3)
		{
			animation.CrossFade("Gallop");
		}
		if (animacao == 4)
		{
			animation.CrossFade("Death");
		}
		Quaternion rotacaoAtual = transform.rotation;
		Vector3 angulos = rotacaoAtual.eulerAngles;
		// DistV points from the waypoint to the horse, so LookRotation faces away from it. Adding
		// 180 to the yaw turns the horse toward the waypoint, keeping pitch and roll. rotQ here is
		// still last frame's value.
		angulos.y = rotQ.eulerAngles.y + 180;
		rotacaoAtual.eulerAngles = angulos;
		transform.rotation = rotacaoAtual;
		if (vivo == sim)
		{
			DistV = transform.position - rota[rotarandom].transform.position;
			rotQ = Quaternion.LookRotation(DistV);
			if (!pausa && !espantado)
			{
				// The horse only moves while the waypoint is within 35 units on both x and z,
				// going forward along local +z at 0.2 units per second.
				if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
				{
					transform.Translate(0, 0, 0.2f * Time.deltaTime);
				}
				// Arrival means within 0.1 on both x and z, which is a square box rather than a
				// radius.
				if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
				{
					pausa = true;
				}
			}
			if (!pausa && espantado == sim)
			{
				if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF))
				{
					transform.Translate(0, 0, 0.45f * Time.deltaTime);
					animacao = 3;
				}
				if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF))
				{
					// While scared it never pauses: each arrival immediately picks a new index
					// from 0 to 4, so rota needs at least five entries.
					rotarandom = UnityEngine.Random.Range(0, 5);
				}
			}
			if (pausa == sim)
			{
				tempo -= Time.deltaTime;
				animacao = 1;
			}
			else if (!espantado)
			{
				animacao = 2;
			}
			// tempo only counts down while paused, but an outside write of 0 also lands here. The
			// next pause lasts a whole number of seconds from 1 to 29, with a new waypoint.
			if (!(tempo > 0))
			{
				tempo = UnityEngine.Random.Range(1, 30);
				pausa = false;
				rotarandom = UnityEngine.Random.Range(0, 5);
			}
		}
		if (!vivo)
		{
			animacao = 4;
			espantado = false;
		}
	}
}
