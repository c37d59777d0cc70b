/*
 * Ends ball play when this trigger touches an object tagged Parede: the ball timer expires and the
 * cat heads back to start.
 */
using System;
using UnityEngine;


[Serializable]
public class ColidirComBola : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Parede"))
		{
			Bolinha.tempo = 0;
			Bolinha.pegou = false;
			IA_gato.cInicio = true;
			IA_gato.brincarB = false;
			Debug.Log("funcionou");
		}
	}
}
