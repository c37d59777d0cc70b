/*
 * Turns this object's collider on only while the cat's ball-play flag IA_gato.brincarB is set,
 * checking every frame.
 */
using System;
using UnityEngine;


[Serializable]
public class Capsulabrincar : MonoBehaviour
{
	public GameObject capsule;


	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool sim = true;
		if (IA_gato.brincarB == sim)
		{
			collider.enabled = true;
		}
		else
		{
			collider.enabled = false;
		}
	}
}
