/*
 * Forces landscape orientation, then requests the "Inicio" scene on every Update.
 */
using System;

[Serializable]
public class LoadingGato : UnityEngine.MonoBehaviour
{
    public virtual void Start() => UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;

    public virtual void Update() => UnityEngine.Application.LoadLevel("Inicio");
}
