/*
 * Draws the in-game shop with immediate-mode GUI while the static Loja.loja flag is true, and lets
 * the player pick items that are written into static fields of compraveis. A left sidebar switches
 * pages through pagina, and arrow buttons move between 3 and 13. Each page draws a six-slot grid
 * in the same six rects, and purchases on some pages are gated by LiberarItem.NivelPub. Update
 * runs two countdowns only while the shop is open: one makes the lock icons over gated items
 * blink, and the other alternates the Idioma.CadeadoL1 and CadeadoL2 captions. The x button clears
 * the flag.
 */
using System;

[Serializable]
public class Loja : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shop-open flag shared with other scripts. PegarBola ignores presses while it is true, and
    /// this class draws nothing and freezes its timers while it is false.
    /// </summary>
    [NonSerialized]
    public static bool loja;

    /// <summary>
    /// Current page. Values of 10 or more are the second half of a page, so 13 pairs with 3 through
    /// the arrow buttons.
    /// </summary>
    public int pagina;

    public UnityEngine.GUISkin menum;

    public UnityEngine.GUISkin menudois;

    public UnityEngine.GUISkin pvip;

    public UnityEngine.GUISkin Direita;

    public UnityEngine.GUISkin Esquerda;

    public UnityEngine.Texture mu;

    public UnityEngine.Texture md;

    public UnityEngine.Texture mt;

    public UnityEngine.Texture mq;

    public UnityEngine.Texture tvip;

    public UnityEngine.Texture moldura;

    public UnityEngine.Texture pufu;

    public UnityEngine.Texture pufd;

    public UnityEngine.Texture puft;

    public UnityEngine.Texture pufq;

    public UnityEngine.Texture pufc;

    public UnityEngine.Texture pufs;

    public UnityEngine.Texture pdfu;

    public UnityEngine.Texture pdfd;

    public UnityEngine.Texture pdft;

    public UnityEngine.Texture pdfq;

    public UnityEngine.Texture pdfc;

    public UnityEngine.Texture pdfs;

    public UnityEngine.Texture ptfu;

    public UnityEngine.Texture ptfd;

    public UnityEngine.Texture ptft;

    public UnityEngine.Texture ptfq;

    public UnityEngine.Texture ptfc;

    public UnityEngine.Texture ptfs;

    public UnityEngine.Texture ptdfu;

    public UnityEngine.Texture ptdfd;

    public UnityEngine.Texture ptdft;

    public UnityEngine.Texture ptdfq;

    public UnityEngine.Texture ptdfc;

    public UnityEngine.Texture ptdfs;

    public UnityEngine.Texture Cadeado;

    /// <summary>
    /// True while tempoT is 14 or more. It gates the lock icons on page 13, which makes them blink.
    /// </summary>
    public bool trava;

    /// <summary>
    /// Countdown that starts at 30, drops 14 per second while the shop is open, and wraps back to
    /// 30 at zero.
    /// </summary>
    public float tempoT;

    public UnityEngine.Texture insentivo;

    /// <summary>
    /// Countdown that starts at 15 and drops 5 per second while the shop is open. At 7 or below the
    /// captions show CadeadoL1; above 7 they show CadeadoL2.
    /// </summary>
    public float tempoCade;

    public UnityEngine.Texture pqdfu;

    public UnityEngine.GUISkin sairS;

    public virtual void Start()
    {
        pagina = 5;
        loja = false;
        tempoT = 30;
        tempoCade = 15;
    }

    public virtual void Update()
    {
        bool value = true;

        if (loja == value)
        {
            // Scaling by deltaTime keeps the cycles in seconds whatever the frame rate. tempoT's
            // 30 units last about 2.14 s at 14 per second, and tempoCade's 15 units last 3 s at 5
            // per second.
            tempoT = tempoT - (UnityEngine.Time.deltaTime * 14);
            tempoCade = tempoCade - (UnityEngine.Time.deltaTime * 5);
        }

        // Starting from 30, tempoT stays at or above 14 for about 1.14 s (16 / 14), so the locks
        // show. It then falls from 14 to 0 in 1 s with the locks hidden, before the wrap.
        if (!(tempoT < 14))
            trava = true;
        else
            trava = false;
        // The wraps are checked even while the shop is closed, but the timers only move while it
        // is open, so a closed shop leaves them where they stopped.
        if (!(tempoT > 0))
            tempoT = 30;
        // Per 3 s cycle, tempoCade spends 1.6 s above 7 showing CadeadoL2, then 1.4 s at or below
        // 7 showing CadeadoL1.
        if (!(tempoCade > 0))
            tempoCade = 15;
    }

    public virtual void OnGUI()
    {
        bool value = true;
        // Every rect below is written in a fixed reference layout. This matrix stretches it by the
        // ratio of screen size to ScalarGui's standard resolution, separately on each axis, so
        // positions and sizes follow the screen without keeping the aspect ratio.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(
            new UnityEngine.Vector3(0, 0, 0),
            UnityEngine.Quaternion.identity,
            new UnityEngine.Vector3(
                UnityEngine.Screen.width / ScalarGui.standardResolutionX,
                UnityEngine.Screen.height
                    / ScalarGui.standardResolutionY, 1));

        // The close button is drawn before everything else, and the next block re-reads the flag.
        // A click on x therefore stops the rest of the shop from being drawn in this same pass.
        if (loja == value)
        {
            UnityEngine.GUI.skin = sairS;
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(650, 50, 50, 50), "x"))
                loja = false;
        }

        if (loja == value)
        {
            // The right arrow exists only on page 3. Adding 10 moves to page 13, and because the
            // left-arrow test below runs afterwards in the same pass, the left arrow takes over
            // the same rect at once.
            if (pagina == 3)
            {
                UnityEngine.GUI.skin = Direita;
                if (UnityEngine.GUI.Button(
                        new UnityEngine.Rect(660, 110, 80, 80),
                        ">"
                    ))
                    pagina = pagina + 10;
            }

            // Any page of 10 or more gets the left arrow, which subtracts 10, so page 13 returns
            // to 3.
            if (pagina >= 10)
            {
                UnityEngine.GUI.skin = Esquerda;
                if (UnityEngine.GUI.Button(
                        new UnityEngine.Rect(660, 110, 80, 80),
                        "<"
                    ))
                    pagina = pagina - 10;
            }

            // Every page except 5 gets the menudois box, under the page's buttons and items; the
            // games page draws its own pvip box.
            if (pagina != 5)
            {
                UnityEngine.GUI.skin = menudois;
                UnityEngine.GUI.Box(new UnityEngine.Rect(200, 50, 450, 200), string.Empty);
            }

            // GUI.skin is global state. Each later control and label uses the last skin assigned
            // before it in this pass, so reordering these blocks changes how they look.
            UnityEngine.GUI.skin = menum;
            UnityEngine.GUI.Box(new UnityEngine.Rect(50, 50, 150, 350), string.Empty);
            // Each sidebar entry is a texture with an empty-caption button over the same rect, so
            // the whole icon is clickable.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 70, 60, 60), mu);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(95, 70, 60, 60), string.Empty))
                pagina = 1;
            if (pagina == 1)
            {
                // The && short-circuits, so a slot's button is only drawn and clickable when the
                // level test passes. At any level of 0 or above every slot here works, and a click
                // stores species 1 to 6 by slot position.
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(225, 70, 100, 90), string.Empty))
                    compraveis.especie = 1;
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(375, 60, 100, 90), string.Empty))
                    compraveis.especie = 2;
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(525, 70, 100, 90), string.Empty))
                    compraveis.especie = 3;
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(225, 160, 100, 80), string.Empty))
                    compraveis.especie = 4;
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(370, 160, 100, 80), string.Empty))
                    compraveis.especie = 5;
                if (LiberarItem.NivelPub >= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(530, 160, 100, 80), string.Empty))
                    compraveis.especie = 6;
            }

            // Page 13 slots need a NivelPub of at least 7 to 12, in slot order. Below that level
            // the button is not drawn at all, so the slot cannot be clicked. For example, at level
            // 9 the slots for 7, 8 and 9 work, while 10 to 12 show only their texture and, while
            // trava is true, a lock.
            if (pagina == 13)
            {
                if (LiberarItem.NivelPub >= 7 && UnityEngine.GUI.Button(new UnityEngine.Rect(225, 70, 100, 90), string.Empty))
                    compraveis.chapeu = 7;
                if (LiberarItem.NivelPub >= 8 &&
                    UnityEngine.GUI.Button(
                        new UnityEngine.Rect(375, 60, 100, 90),
                        Idioma.amanha
                    ))
                    compraveis.chapeu = 8;
                if (LiberarItem.NivelPub >= 9 &&
                    UnityEngine.GUI.Button(
                        new UnityEngine.Rect(525, 70, 100, 90),
                        Idioma.breve
                    ))
                    compraveis.chapeu = 9;
                if (LiberarItem.NivelPub >= 10 && UnityEngine.GUI.Button(new UnityEngine.Rect(225, 160, 100, 80), string.Empty))
                    compraveis.chapeu = 10;
                if (LiberarItem.NivelPub >= 11 &&
                    UnityEngine.GUI.Button(
                        new UnityEngine.Rect(370, 160, 100, 80),
                        Idioma.amanha
                    ))
                    compraveis.chapeu = 11;
                if (LiberarItem.NivelPub >= 12 &&
                    UnityEngine.GUI.Button(
                        new UnityEngine.Rect(530, 160, 100, 80),
                        Idioma.breve
                    ))
                    compraveis.chapeu = 12;
            }

            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 140, 60, 60), mq);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(95, 140, 60, 60), string.Empty))
                pagina = 4;
            if (pagina == 4)
            {
                // Only the first slot on page 4 does anything: it loads the scene at build index
                // 3. The other five are placeholder buttons whose results are ignored.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(225, 70, 100, 90), string.Empty))
                    UnityEngine.Application.LoadLevel(3);
                UnityEngine.GUI.Button(new UnityEngine.Rect(375, 60, 100, 90), Idioma.breve);
                UnityEngine.GUI.Button(new UnityEngine.Rect(525, 70, 100, 90), Idioma.breve);
                UnityEngine.GUI.Button(new UnityEngine.Rect(225, 160, 100, 80), Idioma.breve);
                UnityEngine.GUI.Button(new UnityEngine.Rect(370, 160, 100, 80), Idioma.breve);
                UnityEngine.GUI.Button(new UnityEngine.Rect(530, 160, 100, 80), Idioma.breve);
            }

            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(75, 345, 100, 35), moldura);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(75, 345, 100, 35), "Games"))
                pagina = 5;
            if (pagina == 5)
            {
                UnityEngine.GUI.skin = pvip;
                UnityEngine.GUI.Box(new UnityEngine.Rect(200, 50, 450, 200), string.Empty);
            }
            
            // Item textures are drawn after the buttons, so they paint over them. DrawTexture
            // takes no input, so clicks still reach the buttons beneath.
            if (pagina == 1)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), pufu);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(375, 60, 100, 90), pufd);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(525, 70, 100, 90), puft);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 160, 100, 80), pufq);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(370, 160, 100, 80), pufc);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 160, 100, 80), pufs);
            }

            if (pagina == 2)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), pdfu);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(375, 60, 100, 90), pdfd);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(525, 70, 100, 90), pdft);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 160, 100, 80), pdfq);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(370, 160, 100, 80), pdfc);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 160, 100, 80), pdfs);
            }

            if (pagina == 3)
            {
                // Pages 1, 3, 5 and 13 share the same caption strip at this rect, with the text
                // chosen by tempoCade.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(319, 250, 200, 45), insentivo);
                if (!(tempoCade > 7))
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL1);
                else
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL2);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), ptfu);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(375, 60, 100, 90), ptfd);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(525, 70, 100, 90), ptft);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 160, 100, 80), ptfq);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(370, 160, 100, 80), ptfc);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 160, 100, 80), ptfs);
            }

            if (pagina == 1)
            {
        		UnityEngine.GUI.skin = menudois;
            	UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(319, 250, 200, 45), insentivo);
                if (!(tempoCade > 7))
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL1);
                else
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL2);
            }

            if (pagina == 4)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), pqdfu);
            if (pagina == 13)
            {
                UnityEngine.GUI.skin = menudois;

        		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(319, 250, 200, 45), insentivo);
                if (!(tempoCade > 7))
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL1);
                else
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL2);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), ptdfu);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(375, 60, 100, 90), ptdfd);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(525, 70, 100, 90), ptdft);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 160, 100, 80), ptdfq);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(370, 160, 100, 80), ptdfc);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 160, 100, 80), ptdfs);

                // The lock tests are the exact complement of the button gates above, so a lock
                // sits on each slot that cannot be clicked. The locks appear only while trava is
                // true, which makes them blink.
                if (trava == value)
                {
                    if (LiberarItem.NivelPub < 7)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 70, 100, 90), Cadeado);
                    if (LiberarItem.NivelPub < 8)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(375, 60, 100, 90), Cadeado);
                    if (LiberarItem.NivelPub < 9)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(525, 70, 100, 90), Cadeado);
                    if (LiberarItem.NivelPub < 10)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(225, 160, 100, 80), Cadeado);
                    if (LiberarItem.NivelPub < 11)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(370, 160, 100, 80), Cadeado);
                    if (LiberarItem.NivelPub < 12)
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 160, 100, 80), Cadeado);
                }
            }

            // The games page's box was drawn with the pvip skin above, so the caption here uses
            // that skin too.
            if (pagina == 5)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(319, 250, 200, 45), insentivo);
                if (!(tempoCade > 7))
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL1);
                else
                    UnityEngine.GUI.Label(new UnityEngine.Rect(319, 250, 200, 45), string.Empty + Idioma.CadeadoL2);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(255, 75, 340, 160), tvip);
                // The large button covers the tvip picture, and a click opens an external store
                // page through Application.OpenURL.
                if (UnityEngine.GUI.Button(
                        new UnityEngine.Rect(255, 75, 340, 160),
                        string.Empty + Idioma.maisjogos
                    ))
                    UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
            }
        }
    }
}
