using System;
using UnityEngine;


[Serializable]
public class compraveis : MonoBehaviour
{
	// What the shop's buttons pick.
	[NonSerialized]
	public static int especie;


	[NonSerialized]
	public static int chapeu;
}
