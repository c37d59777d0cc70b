/*
 * Polls UnityAds.ponto each frame and reacts once whenever it rises above the last value stored in
 * revive. Each reaction sets AI_Cavalo.vivo and swaps Cutucada_alvo between pratotoc and prato.
 */
using UnityEngine;

[System.Serializable]
public class LiberarItem : MonoBehaviour
{

	private UnityAds csScript;
	[System.NonSerialized]
	public static int NivelPub;
	public int revive;
	public void Start ()
	{
	}

	public void Update ()
	{
		
		bool sim=true;
		
		NivelPub=UnityAds.ponto;
		// For example, with revive 0 and ponto 1 this fires once, and the next frame 1>1 is false.
		if(NivelPub>revive)
		{
			revive= NivelPub;
			AI_Cavalo.vivo=sim;
			if(Cutucada_alvo.pratotoc==sim)
			{
				
				Cutucada_alvo.pratotoc=false;
				Cutucada_alvo.prato=sim;
			}
			else if(Cutucada_alvo.prato==sim)
			{
				Cutucada_alvo.prato=false;
				Cutucada_alvo.pratotoc=sim;
			}
		}
				
	}

	public void Awake()
	{
		csScript=(UnityAds)GetComponent("UnityAds");
	}
	
	
	public void OnGUI ()
	{
	}
}
