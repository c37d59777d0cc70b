/*
 * Starts play with the ball when this object is pressed, by setting static flags in IA_gato and
 * Bolinha.
 */
using System;

[Serializable]
public class PegarBola : UnityEngine.MonoBehaviour
{
    public bool bola;

    public bool disco;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseOver()
    {
        bool value = true;

        // Fires only when the four other scripts' flags are false, bola is set, and Fire1 is
        // pressed over the collider. Setting Bolinha.pegou blocks repeats until it is cleared.
        if 
        (
            !PopAppGato.bemvindo 
            && !Loja.loja
            && !Status.status
            && !Cutucada.click
            && bola == value 
            && !Bolinha.pegou 
            && UnityEngine.Input.GetButtonDown("Fire1")
        )
        {
            IA_gato.cInicio = false;
            IA_gato.sentado = false;
            Bolinha.pegou = true;
            IA_gato.brincarB = value;
            UnityEngine.Debug.Log("bola");
        }
    }
}
