/*
 * Loads the player's name into a static field at start and saves it every frame.
 */
using System;

[Serializable]
public class Nome_Usuario : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static string NomeUsuario;

    public string PNomeUsuario;

    public virtual void Start() => NomeUsuario = UnityEngine.PlayerPrefs.GetString("NomeUsuario");

    public virtual void Update()
    {
        UnityEngine.PlayerPrefs.SetString("NomeUsuario", NomeUsuario);
        // Runs after the save, so the "Anonimo" fallback for names under 2 characters reaches
        // PlayerPrefs one frame later.
        if (NomeUsuario.Length < 2)
            NomeUsuario = "Anonimo";
    }
}
