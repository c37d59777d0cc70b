/*
 * While status is true, OnGUI draws a box with the cat's hunger and a relaxed or stressed label
 * taken from IA_gato.relaxado, scaled from the 800 by 480 layout to the screen.
 */
using System;
using UnityEngine;


[Serializable]
public class Status : MonoBehaviour
{
	// The status panel that the status object opens.
	[NonSerialized]
	public static bool status;


	public virtual void OnGUI()
	{
		bool sim = true;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY, 1));
		if (status == sim)
		{
			GUI.Box(new Rect(560, 60, 190, 100), string.Empty);
			GUI.Label(new Rect(575, 75, 160, 30), Idioma.stfome + IA_gato.fome);
			if (IA_gato.relaxado == sim)
			{
				GUI.Label(new Rect(575, 115, 160, 30), Idioma.relaxada);
			}
			else
			{
				GUI.Label(new Rect(575, 115, 160, 30), Idioma.stress);
			}
		}
	}
}
