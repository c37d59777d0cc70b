/*
 * Click target for the food bowl; its kind comes from the static prato, set true in Start, or
 * pratotoc, and both can be true at once. When no popup, shop or busy state blocks it, a Fire1
 * press sends the cat to eat and ends the horse's pause. prato also scares the horse, while
 * pratotoc clears the scare, and because it is checked second, pratotoc wins when both are set.
 */
using System;
using UnityEngine;


[Serializable]
public class Cutucada_alvo : MonoBehaviour
{
	[NonSerialized]
	public static bool prato;


	[NonSerialized]
	public static bool pratotoc;


	public virtual void Start()
	{
		prato = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseOver()
	{
		bool sim = true;
		if (!PopAppGato.bemvindo && !Loja.loja && !Cutucada.click && Input.GetButtonDown("Fire1"))
		{
			if (prato == sim && !Status.status && !Loja.loja && !IA_gato.dormindo)
			{
				IA_gato.comer = true;
				IA_gato.cInicio = false;
				IA_gato.sentado = false;
				AI_Cavalo.espantado = true;
				AI_Cavalo.tempo = 0;
			}
			if (pratotoc == sim && !Status.status && !Loja.loja && !IA_gato.dormindo)
			{
				IA_gato.comertoc = true;
				IA_gato.cInicio = false;
				IA_gato.sentado = false;
				AI_Cavalo.espantado = false;
				AI_Cavalo.tempo = 0;
			}
		}
	}
}
