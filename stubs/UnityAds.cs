// Stand-in for the UnityAds integration: ads are not rebuilt and nothing plays here. ponto counts
// the rewarded videos watched to the end; it starts at 0 and only the start program's "ad" raises it.
using System;
using UnityEngine;


[Serializable]
public class UnityAds : MonoBehaviour
{
	[NonSerialized]
	public static int ponto;
}
