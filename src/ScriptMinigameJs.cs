/*
 * Loads scene index 3 on a Fire1 press over this object's collider, unless PopAppGato.bemvindo or
 * ConfigStatus.ativar is set.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMinigameJs : MonoBehaviour
{

	public void Start ()
	{
	}
	
	
	public void Update ()
	{
	}
	
	public void OnMouseOver ()
	{
		if (!PopAppGato.bemvindo)  {
		 
  
        if(!ConfigStatus.ativar)
        if (Input.GetButtonDown ("Fire1"))
        Application.LoadLevel(3);
        
} 

	}
}
