/*
 * Draws the site popup while the static popapsite is set, which Cutucada does when its Site target
 * is clicked.
 */
using System;
using UnityEngine;


[Serializable]
public class Gui_Patreon : MonoBehaviour
{
	public GUISkin inicial;


	public GUISkin prosite;


	public GUISkin propatreon;


	[NonSerialized]
	public static bool aparecerRank;


	[NonSerialized]
	public static bool popapsite;


	[NonSerialized]
	public static bool popappatreon;


	public virtual void Start()
	{
		aparecerRank = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		bool sim = true;
		// Scales the GUI so the fixed rectangles below, laid out for the ScalarGui design
		// resolution, stretch to the current screen size.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY, 1));
		if (popapsite == sim)
		{
			GUI.skin = prosite;
			GUI.Box(new Rect(275, 35, 260, 260), string.Empty);
			// Either button closes the popup and clears aparecerRank; the first one also opens the
			// site in the browser.
			if (GUI.Button(new Rect(350, 228, 80, 35), string.Empty))
			{
				Application.OpenURL("http://www.studio.example/");
				popapsite = false;
				aparecerRank = false;
			}
			if (GUI.Button(new Rect(442, 228, 60, 35), string.Empty))
			{
				popapsite = false;
				aparecerRank = false;
			}
		}
	}
}
