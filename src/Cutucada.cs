/*
 * Turns clicks on scene objects into commands for the cat and the UI. Each instance has bool
 * fields ticked in the inspector to say what it is, such as bowl, water, bed, shop, status or site
 * button. OnMouseOver turns Fire1 presses into static flags on IA_gato, Loja, Status, AI_Cavalo
 * and Gui_Patreon. Update rewrites the shared static click every frame from the cat's busy flags,
 * and every instance writes the same value. Nothing reacts while the welcome, shop or site popup
 * is open.
 */
using System;
using UnityEngine;


[Serializable]
public class Cutucada : MonoBehaviour
{
	public bool pata;


	public bool pataorelha;


	public bool plano;


	public bool planon;


	public bool prato;


	public bool pratotoc;


	public bool agua;


	public bool inicio;


	public bool cama;


	public bool loja;


	public bool status;


	public bool arranhador;


	public bool CavaloAlvo;


	public bool Site;


	[NonSerialized]
	public static bool click;


	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool sim = true;
		// click blocks most tap targets while the cat is busy.
		if (IA_gato.deitado == sim || IA_gato.dormindo == sim || IA_gato.deitar == sim || IA_gato.chamando == sim || IA_gato.clicoupata == sim || IA_gato.comer == sim || IA_gato.chamou == sim || IA_gato.brincarB == sim)
		{
			click = true;
		}
		else
		{
			click = false;
		}
	}

	public virtual void OnMouseOver()
	{
		bool sim = true;
		if (!PopAppGato.bemvindo && !Loja.loja && !Gui_Patreon.popapsite)
		{
			// Floor clicks bypass the click gate, but only while the cat lies, sits or sleeps.
			// They clear those states so IA_gato's floor-walk block, which requires sentado to be
			// false, can run.
			if (IA_gato.deitado == sim || IA_gato.sentado == sim || IA_gato.dormindo == sim)
			{
				if (plano == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.clicouplano = true;
					IA_gato.deitado = false;
					IA_gato.dormindo = false;
					IA_gato.sentado = false;
					Loja.loja = false;
				}
			}
			if (!click)
			{
				if (inicio == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.chamando = true;
				}
				if (arranhador == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.arranhar = true;
					IA_gato.sentado = false;
				}
				if (plano == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.clicouplano = true;
				}
				// planon targets cancel a pending floor walk.
				if (planon == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.clicouplano = false;
				}
				if (cama == sim && Input.GetButtonDown("Fire1"))
				{
					IA_gato.deitar = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
					IA_gato.tempocutucada = 5f;
				}
				// Besides sending the cat to eat, the bowl scares the horse and ends its pause, so
				// it gallops off to new waypoints.
				if (prato == sim && !Status.status && !Loja.loja && !IA_gato.dormindo && Input.GetButtonDown("Fire1"))
				{
					IA_gato.comer = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
					AI_Cavalo.espantado = true;
					AI_Cavalo.tempo = 0;
				}
				// This bowl variant ends the horse's pause without scaring it.
				if (pratotoc == sim && !Status.status && !Loja.loja && !IA_gato.dormindo && Input.GetButtonDown("Fire1"))
				{
					IA_gato.comertoc = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
					AI_Cavalo.tempo = 0;
				}
				if (agua == sim && !Status.status && !Loja.loja && !IA_gato.dormindo && Input.GetButtonDown("Fire1"))
				{
					IA_gato.beber = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
				}
				// A paw poke runs a 3.9 s shared timer, and an ear poke runs 1.9 s.
				if (pata == sim && !IA_gato.chamou && Input.GetButtonDown("Fire1"))
				{
					IA_gato.clicoupata = true;
					IA_gato.tempocutucada = 3.9f;
				}
				if (Input.GetButtonDown("Fire1") && pataorelha == sim)
				{
					IA_gato.clicoupataorelha = true;
					IA_gato.tempocutucada = 1.9f;
					Debug.Log("clicoupatinha");
				}
				if (!Loja.loja)
				{
					if (loja == sim && Input.GetButtonDown("Fire1"))
					{
						Loja.loja = true;
						IA_gato.cInicio = true;
						Debug.Log("clicou");
						ConfigStatus.ativar = false;
					}
				}
				// This is a toggle. Only a status target can open it, but while it is open any
				// Fire1 press over any Cutucada object closes it.
				if (!Status.status)
				{
					if (status == sim && Input.GetButtonDown("Fire1"))
					{
						Status.status = true;
						IA_gato.cInicio = true;
					}
				}
				else if (Input.GetButtonDown("Fire1"))
				{
					Status.status = false;
				}
			}
			// This sits outside the click gate because chamou itself sets click. A press over any
			// target ends the call and sends the cat to start.
			if (IA_gato.chamou == sim && Input.GetButtonDown("Fire1"))
			{
				IA_gato.chamando = false;
				IA_gato.chamou = false;
				IA_gato.cInicio = true;
				IA_gato.tempocutucada = 1.9f;
			}
			// The site button also ignores the click gate.
			if (Site == sim && Input.GetButtonDown("Fire1"))
			{
				Gui_Patreon.aparecerRank = true;
				Gui_Patreon.popapsite = true;
			}
		}
	}
}
