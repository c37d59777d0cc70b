using System;
using UnityEngine;


[Serializable]
public class PopAppGato : MonoBehaviour
{
	// The welcome popup: every start opens on it, and its button closes it.
	[NonSerialized]
	public static bool bemvindo;


	public virtual void Start()
	{
		bemvindo = true;
	}

	public virtual void OnGUI()
	{
		bool sim = true;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY, 1));
		// Laid around ConfigStatus's language flags (x 560 to 620, y 90 to 315), with the button
		// clear of them.
		if (bemvindo == sim)
		{
			GUI.Box(new Rect(170, 70, 470, 300), Idioma.tbBemvindo);
			if (Nome_Usuario.NomeUsuario == "Anonimo")
			{
				GUI.Label(new Rect(190, 100, 350, 180), Idioma.bemvindoNovato);
			}
			else
			{
				GUI.Label(new Rect(190, 100, 350, 180), Idioma.bemvindo);
			}
			if (GUI.Button(new Rect(300, 310, 160, 45), string.Empty))
			{
				bemvindo = false;
			}
		}
	}
}
