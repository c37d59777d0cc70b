using System;
using UnityEngine;


[Serializable]
public class ScalarGui : MonoBehaviour
{
	// The reference size every OnGUI layout is written for; floats, so the scale divides as intended.
	[NonSerialized]
	public static float standardResolutionX = 800;


	[NonSerialized]
	public static float standardResolutionY = 480;
}
