/*
 * Shows a settings panel through Unity's immediate-mode GUI, with the open or closed state held in
 * the static flag ativar. A corner button sets ativar, and Update then grows the panel's position
 * and size values toward fixed targets each frame. OnGUI draws the panel from those values and,
 * once they reach their targets, adds action buttons and a language picker. The language lives in
 * three static flags on Idioma, and every picker button sets exactly one of them.
 */
using UnityEngine;

[System.Serializable]
public class ConfigStatus : MonoBehaviour
{
	public float guuiN;
	public float guuiP;
	public float regulC;
	public float regulL;
	[System.NonSerialized]
	public static bool ativar;
	public GUISkin padrao;
  public GUISkin prontoI;
  public GUISkin prontoB;
  public GUISkin prontoE;
  public bool idiomas;
  public GUISkin BoxBandeiras;
  

  public GUISkin bandeiraB;
  public GUISkin bandeiraI;
  public GUISkin bandeiraE;
  

	public void Start ()
	{
		ativar=false;
		regulC=0;
		regulL=793;
		guuiN=-50;
		guuiP=50;
	}



	public void Update ()
	{
      // Falls back to ingles when no language flag is set, so at least one of the skins below is
      // always picked.
      if(!Idioma.ingles&&!Idioma.brasil&&!Idioma.espanha)
    Idioma.ingles=true;

		bool sim=true;
    

   
        // Each value moves at its own rate until it passes its limit. For example, guuiN goes from
        // -50 to -514 at 785 per second, which takes about 0.59 s. guuiP goes from 50 to 405 at
        // 588 per second, which takes about 0.60 s. The check runs before the step, so a value can
        // overshoot by one frame.
        if(ativar==sim)
        {
            if (guuiN >= -514)
            {
            guuiN -= Time.deltaTime * 785;
            }
            
            if (guuiP <= 405)
            {
            guuiP += Time.deltaTime * 588;
            }
            
            if(regulC <= 40)
            {
            regulC += Time.deltaTime * 62;
            }
            
            if(regulL >= 660)
            {
            regulL -= Time.deltaTime * 700;
            }

        }
	}


  
	public void OnGUI ()
	{
    bool sim=true;
    if(Idioma.ingles==sim)
  GUI.skin=prontoI;
    if(Idioma.brasil==sim)
  GUI.skin=prontoB;
  if(Idioma.espanha==sim)
  GUI.skin=prontoE;
 
        // Scales every later rectangle from the reference resolution to the screen. If the screen
        // is twice the reference width, x=750 is drawn at 1500.
        GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY, 1)); 
		if(ativar==false)
    	{
    		GUI.skin=padrao;

    		// Without braces, this if covers only the button below, which is hidden while
    		// PopAppGato.bemvindo is true.
    		if(PopAppGato.bemvindo!=true)
    		if (GUI.Button (new Rect (750,0,50,50),""))
    		{
    			        ativar=true;
        				Status.status=false;
        				Loja.loja=false;
    		}
		}
		else
		{
            GUI.Box(new Rect(regulL, regulC, guuiN, guuiP),"");

        // Snaps any overshoot back to the exact targets. Values are not reset on close, so a later
        // opening shows the full panel at once.
        if(guuiN<=-514&&guuiP>=405)
        {
        	regulL=660;
        	regulC=40;
        	guuiN=-514;
        	guuiP=405;

        	// Both buttons close the panel by clearing ativar; the first also opens a web page.
        	if (GUI.Button (new Rect (308,385,95,40),""))
        	{
        		Application.OpenURL("http://www.studio-site.example/");
        		ativar=false;
        	}
        	if (GUI.Button (new Rect (418,385,72,40),""))
        	{
  				ativar=false;
        	}
   GUI.skin=BoxBandeiras;      	
        	GUI.Box(new Rect(20,60,100,300),"");
      
   GUI.Label(new Rect(20,80,100,50),Idioma.sIdioma);
        	// These flag buttons only show the current language, and their click results are
        	// ignored.
        	if(Idioma.ingles==sim)
   {GUI.skin=bandeiraI; 
   GUI.Button(new Rect(550,335,60,60),"");
}
   if(Idioma.brasil==sim)
   {GUI.skin=bandeiraB;
   GUI.Button (new Rect (550,335, 60, 60), "");
}
    if(Idioma.espanha==sim)
    {
    GUI.skin=bandeiraE;
   GUI.Button (new Rect (550,335, 60, 60), "");
}   
      GUI.skin=bandeiraI;	
        if (GUI.Button (new Rect (40,130, 60, 60), "")) {
       Idioma.ingles=true;
       Idioma.espanha=false;
       Idioma.brasil=false;
        }
        GUI.skin=bandeiraB;
        if (GUI.Button (new Rect (40,210, 60, 60), "")) {
       Idioma.brasil=true;
       Idioma.espanha=false;
       Idioma.ingles=false;

        }
        GUI.skin=bandeiraE;
        if (GUI.Button (new Rect (40,290, 60, 60), "")) {
       Idioma.espanha=true;
       Idioma.ingles=false;
       Idioma.brasil=false;
        }      
        }
        // Drawn in both states at the same spot as the open button, so that corner closes the
        // panel once it is open.
        GUI.skin=padrao;
			if (GUI.Button (new Rect (750,0,50,50),""))
			{
				ativar=false;
			}
		}
      // A second, independent language picker that needs no panel state.
      if (PopAppGato.bemvindo==true&&Nome_Usuario.NomeUsuario == "Anonimo"){
        GUI.skin=bandeiraI;
        if (GUI.Button (new Rect (560,90, 60, 60), "")) {
       Idioma.ingles=true;
       Idioma.espanha=false;
       Idioma.brasil=false;
        }
        GUI.skin=bandeiraB;
        if (GUI.Button (new Rect (560,170, 60, 60), "")) {
       Idioma.brasil=true;
       Idioma.espanha=false;
       Idioma.ingles=false;

        }
        GUI.skin=bandeiraE;
        if (GUI.Button (new Rect (560,255, 60, 60), "")) {
       Idioma.espanha=true;
       Idioma.ingles=false;
       Idioma.brasil=false;
        } 
        }

	}
}
