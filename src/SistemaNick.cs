/*
 * Holds one static string, Login, which is shared and not serialized.
 */
using System;
using UnityEngine;


[Serializable]
public class SistemaNick : MonoBehaviour
{
	[NonSerialized]
	public static string Login;
}
