/*
 * Runs the game program as a child process, feeds it a script of commands on standard input, and
 * checks the text it prints. Rodar gets a script, starts the program in a new temporary folder or
 * a given one, and returns what the program printed, split at each scene dump. A test that passes
 * the same folder to two runs sees the PlayerPrefs.txt written by the first run. The assembly
 * attribute runs the tests one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, then the rules they rest on. Each run is the start program
// in a folder of its own, so no static field and no PlayerPrefs outlive it.
public class Jogos
{
    // The start, then a click on the welcome popup's button.
    const string Aberto = "wait 3\ngui 400 330\n";

    // What the run printed, cut before each "show": [1] is the first show and what follows it.
    static string[] Rodar(string entrada, string pasta = null)
    {
        // A given folder is reused as the working directory, which lets a later run read prefs
        // saved by an earlier one.
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = pasta ?? Directory.CreateTempSubdirectory().FullName,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var processo = Process.Start(info);
        // The whole script is written before any output is read; closing stdin marks its end.
        processo.StandardInput.Write(entrada);
        processo.StandardInput.Close();
        // Reading all output before WaitForExit keeps a full output pipe from blocking the child
        // while the parent waits.
        var saida = processo.StandardOutput.ReadToEnd();
        processo.WaitForExit();
        // The leading newline lets a dump at the very start split too: "scene A\nscene B" gives
        // ["", "A", "B"], so s[0] holds only what came before the first show. Each chunk also
        // holds the log lines printed after its show, up to the next one.
        return ("\n" + saida).Split("\nscene ");
    }

    [Fact]
    public void Inicio_carrega_Loading_e_depois_Inicio()
    {
        // The first show comes before any wait, so it still sees the Loading scene.
        var s = Rodar("show\nwait 2\nshow");
        Assert.StartsWith("Loading Portrait", s[1]);
        Assert.Contains("LoadLevel Inicio: loads Inicio", s[1]);
        Assert.StartsWith("Inicio LandscapeLeft", s[2]);
        Assert.Contains("pagina=5", s[2]);
    }

    [Fact]
    public void Bemvindo_bloqueia_a_sala_menos_o_gato()
    {
        // While the welcome popup is up, the shop, horse, ball and minigame taps and the
        // configuration button are tried, and only the cat tap takes effect.
        var s = Rodar("wait 3\ntap loja\ntap cavalo\ntap bola\ntap minigame\ngui 775 25\ntap gato\nwait 2\nshow\ngui 400 330\nshow");
        Assert.Contains("Label (190,100,350,180) \"Hello player", s[1]);
        Assert.Contains("Button (560,90,60,60)", s[1]);
        Assert.DoesNotContain("Button (750,0,50,50)", s[1]);
        // Either clip is accepted after the cat is tapped.
        Assert.Matches("clip=(attackUp|B_picks) flags: relaxado\n", s[1]);
        Assert.Contains("loja=False pagina=5 ativar=False status=False bemvindo=True", s[1]);
        // Concat checks the minigame level was never loaded anywhere in the run.
        Assert.DoesNotContain("LoadLevel 3", string.Concat(s));
        Assert.Contains("bemvindo=False", s[2]);
    }

    [Fact]
    public void Idioma_ingles_sem_escolha_e_bandeira_vale_e_fica_salva()
    {
        var pasta = Directory.CreateTempSubdirectory().FullName;
        // gui 590 200 is the flag click; s[2] then shows the Portuguese title.
        var s = Rodar("wait 3\nshow\ngui 590 200\nwait 1\nshow", pasta);
        Assert.Contains("ingles=True brasil=False", s[1]);
        Assert.Contains("Box (170,70,470,300) \"Bem Vindo\"", s[2]);
        // A new process in the same folder proves the choice was saved.
        Assert.Contains("ingles=False brasil=True espanha=False", Rodar("wait 3\nshow", pasta)[1]);
    }

    [Fact]
    public void Nome_salvo_cumprimenta_e_curto_vira_Anonimo()
    {
        var pasta = Directory.CreateTempSubdirectory().FullName;
        var prefs = Path.Combine(pasta, "PlayerPrefs.txt");
        // The prefs file holds one key=value per line and is written before the program starts.
        File.WriteAllText(prefs, "NomeUsuario=Gato\n");
        var s = Rodar("wait 3\nshow", pasta);
        Assert.Contains("Label (190,100,350,180) \"Hello, Gato\"", s[1]);
        // With a saved name, the name-entry button is absent.
        Assert.DoesNotContain("Button (560,90,60,60)", s[1]);
        // A one-letter name is too short, so it is replaced and saved back.
        File.WriteAllText(prefs, "NomeUsuario=G\n");
        Assert.Contains("name=Anonimo", Rodar("wait 3\nshow", pasta)[1]);
        Assert.Contains("NomeUsuario=Anonimo", File.ReadAllText(prefs));
    }

    [Fact]
    public void Configuracao_abre_cresce_e_fecha()
    {
        // Status is tapped first, but gui 775 25 opens configuration and leaves status=False. The
        // panel's buttons appear only after the wait 25.
        var s = Rodar(Aberto + "tap status\ngui 775 25\nwait 10\nshow\nwait 25\nshow\ngui 350 400\nshow\ngui 775 25\ngui 775 25\nshow");
        Assert.Contains("ativar=True status=False", s[1]);
        // After wait 10 this button is not drawn yet.
        Assert.DoesNotContain("Button (308,385,95,40)", s[1]);
        Assert.Contains("Button (40,290,60,60)", s[2]);
        Assert.Contains("Button (550,335,60,60)", s[2]);
        // The OpenURL is printed by the gui 350 400 click that follows this show, and that same
        // click closes the panel in s[3].
        Assert.Contains("OpenURL http://www.studio-site.example/", s[2]);
        Assert.Contains("ativar=False", s[3]);
        // The last two clicks open and then close the panel again.
        Assert.Contains("ativar=False", s[4]);
    }

    [Fact]
    public void Loja_abre_na_pagina_5_e_navega()
    {
        // The shop opens on page 5, and the water tap made while it is open does not move the cat.
        var s = Rodar(Aberto + "tap loja\ntap agua\nshow\ngui 125 100\ngui 575 200\nshow\ngui 125 170\ngui 275 115\ngui 125 362\ngui 400 150\nwait 85\nshow\ngui 675 75\nshow");
        Assert.Contains("Label (319,250,200,45) \"Watching Videos\"", s[1]);
        Assert.Contains("flags: sentado relaxado", s[1]);
        Assert.Contains("loja=True pagina=5", s[1]);
        // The level load and the store link come from the clicks after the second show.
        Assert.Contains("LoadLevel 3: no such level here, the scene stays", s[2]);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", s[2]);
        Assert.Matches("(?s)Box \\(200,50,450,200\\).*DrawTexture \\(225,70,100,90\\)", s[2]);
        // After wait 85 the horse-revive page is shown.
        Assert.Contains("Label (319,250,200,45) \"relive the horse\"", s[3]);
        Assert.Contains("especie=6", s[3]);
        // gui 675 75 closes the shop.
        Assert.Contains("loja=False", s[4]);
    }

    [Fact]
    public void Site_abre_e_os_dois_botoes_fecham()
    {
        // The first popup button opens the link and closes; the second only closes.
        var s = Rodar(Aberto + "tap Site\nshow\ngui 390 245\nshow\ntap Site\ngui 470 245\nshow");
        Assert.Contains("popapsite=True", s[1]);
        // This OpenURL comes from the gui 390 245 click after the first show.
        Assert.Contains("OpenURL http://www.studio.example/", s[1]);
        Assert.Contains("popapsite=False", s[2]);
        // The chunk after the second show has no link.
        Assert.DoesNotContain("OpenURL", s[2]);
        Assert.Contains("popapsite=False", s[3]);
    }

    [Fact]
    public void Status_mostra_fome_e_humor_e_recusa_comida_e_bola()
    {
        // With status open, the ball and horse taps are refused.
        var s = Rodar(Aberto + "tap status\ntap bola\ntap cavalo\nshow\ntap prato\nshow");
        Assert.Contains("Label (575,75,160,30) \"Hunger: 54\"", s[1]);
        Assert.Contains("Label (575,115,160,30) \"Relax\"", s[1]);
        Assert.Contains("flags: sentado relaxado", s[1]);
        Assert.Contains("status=True", s[1]);
        // The plate tap closes status without starting the meal.
        Assert.Contains("flags: sentado relaxado", s[2]);
        Assert.Contains("status=False", s[2]);
    }

    [Fact]
    public void Andar_ate_o_ponto_do_chao()
    {
        // The ground is tapped at screen point 600,120; after wait 100 the cat is still running
        // toward it.
        var s = Rodar(Aberto + "tap plano 600 120\nwait 100\nshow\nwait 200\nshow");
        Assert.Contains("clip=run flags: clicouplano", s[1]);
        // At the end the cat stands at the reached point, idling in one of two clips.
        Assert.Matches("cat \\(3.85, 0.00, 2.31\\) clip=(fightIdle|idleSmell) flags: relaxado\n", s[2]);
    }

    [Fact]
    public void Cacar_o_cavalo_comer_e_voltar()
    {
        // Three snapshots show the chase, the meal over the dead horse, and the return to rest.
        var s = Rodar(Aberto + "tap prato\nwait 50\nshow\nwait 350\nshow\nwait 1500\nshow");
        Assert.Contains("clip=run flags: comer", s[1]);
        Assert.Contains("clip=Gallop vivo=True espantado=True", s[1]);
        Assert.Contains("clip=eating flags: comendo comer", s[2]);
        Assert.Contains("clip=Death vivo=False", s[2]);
        Assert.Contains("clip=idleSmell flags: sentado relaxado", s[3]);
    }

    [Fact]
    public void Beber_agua_e_voltar()
    {
        var s = Rodar(Aberto + "tap agua\nwait 100\nshow\nwait 400\nshow\nwait 1200\nshow");
        Assert.Contains("clip=walk flags: beber", s[1]);
        // At the water the cat takes the eating clip at a fixed spot.
        Assert.Contains("cat (-1.91, 0.00, -1.43) clip=eating flags: comendo beber", s[2]);
        Assert.Contains("clip=idleSmell flags: sentado relaxado", s[3]);
    }

    [Fact]
    public void Cama_deita_dorme_e_o_chao_acorda()
    {
        var s = Rodar(Aberto + "tap cama\nwait 480\nshow\nwait 160\nshow\ntap plano 600 120\nwait 20\nshow");
        // After wait 480 the cat lies at the bed, and after 160 more it is asleep.
        Assert.Contains("cat (-2.41, 0.00, 1.44) clip=idleSmell flags: deitado", s[1]);
        Assert.Contains("clip=C_sleep flags: dormindo deitado", s[2]);
        // A ground tap wakes the cat and sends it running.
        Assert.Contains("clip=run flags: clicouplano relaxado", s[3]);
    }

    [Fact]
    public void Chamar_e_arranhar_pulam_ate_um_toque()
    {
        // The scratch post first starts the nail clip, then a jump; a ground tap turns this into a
        // walk, and the inicio tap brings the nail clip back.
        var s = Rodar(Aberto + "tap arranhador\nwait 500\nshow\nwait 100\nshow\ntap plano\nwait 2\nshow\nwait 800\ntap inicio\nwait 2\nshow");
        Assert.Contains("cat (2.41, 0.00, -1.44) clip=A_nail_pole_start flags: chamou", s[1]);
        Assert.Contains("clip=jumping flags: chamou", s[2]);
        Assert.Contains("clip=walk flags: cInicio", s[3]);
        Assert.Contains("clip=A_nail_pole_start flags: chamou", s[4]);
    }

    [Fact]
    public void Carinho_na_pata_na_orelha_e_no_gato()
    {
        var s = Rodar(Aberto + "tap pata\nwait 190\nshow\nwait 10\nshow\ntap pataorelha\nwait 90\nshow\nwait 10\ntap gato\nwait 80\nshow\nwait 10\nshow");
        Assert.Contains("clip=B_wash flags: clicoupata", s[1]);
        Assert.Contains("clip=idleSmell flags: relaxado", s[2]);
        Assert.Contains("clip=B_picks flags: clicoupataorelha", s[3]);
        // Either aranha number is accepted.
        Assert.Matches("cutucou aranha[67]", s[3]);
        Assert.Matches("clip=(attackUp|B_picks) flags: relaxado", s[4]);
        Assert.Contains("clip=idleSmell flags: relaxado", s[5]);
    }

    [Fact]
    public void Bola_brinca_cai_e_acaba_no_tempo_ou_na_parede()
    {
        // hold 400 270 100 holds that screen point while the ball is in play.
        var s = Rodar(Aberto + "tap bola\nshow\nhold 400 270 100\nshow\nwait 20\nshow\nwait 160\nshow");
        Assert.Contains("flags: brincar brincarB", s[1]);
        Assert.Contains("capsule collider=True", s[1]);
        Assert.Contains("animacao play", s[1]);
        Assert.Contains("clip=attackUp flags: play brincar brincarB", s[2]);
        // The ball position is checked during the hold and again after wait 20.
        Assert.Contains("ball (0.00, 1.02, -0.50)", s[2]);
        Assert.Contains("ball (0.00, 0.78, 0.66)", s[3]);
        // After wait 160 play has ended and the capsule collider is off.
        Assert.Contains("flags: cInicio relaxado", s[4]);
        Assert.Contains("capsule collider=False", s[4]);
        // A hold near the top edge ends play early; its log line comes before the only show.
        s = Rodar(Aberto + "tap bola\nhold 400 40 10\nwait 40\nshow");
        Assert.Contains("funcionou", s[0]);
        Assert.Contains("flags: cInicio relaxado", s[1]);
    }

    [Fact]
    public void Cavalo_anda_pela_rota_e_para()
    {
        // No welcome click here: the horse moves on its own, from the route start to a stop and on
        // again.
        var s = Rodar("wait 3\nshow\nwait 400\nshow\nwait 900\nshow");
        Assert.Contains("horse (2.00, 0.00, 2.00) clip=Tarsus", s[1]);
        Assert.Contains("horse (2.90, 0.00, 2.90) clip=Idle03", s[2]);
        Assert.Contains("clip=Tarsus", s[3]);
    }

    [Fact]
    public void Anuncio_revive_o_cavalo_uma_vez_e_troca_o_alvo()
    {
        // The first ad revives the horse after the meal; after the horse tap kills it again, a
        // second ad revives it with prato and pratotoc swapped.
        var s = Rodar(Aberto + "tap prato\nwait 1100\nshow\nad\nwait 1\nshow\ntap cavalo\nwait 10\nshow\nwait 1000\nshow\nad\nwait 1\nshow");
        Assert.Contains("clip=Death vivo=False", s[1]);
        Assert.Contains("vivo=True espantado=False prato=False pratotoc=True", s[2]);
        Assert.Contains("clip=jumping flags: comertoc", s[3]);
        Assert.Contains("clip=Tarsus vivo=True espantado=False", s[3]);
        Assert.Contains("clip=Death vivo=False", s[4]);
        Assert.Contains("vivo=True espantado=False prato=True pratotoc=False", s[5]);
    }

    [Fact]
    public void Minigame_so_fora_do_bemvindo_e_da_configuracao()
    {
        // Minigame is tapped during the welcome popup, during configuration, and after both close;
        // only the last one loads.
        var s = Rodar("wait 3\ntap minigame\ngui 400 330\ngui 775 25\ntap minigame\ngui 775 25\ntap minigame\nshow");
        // The only show is last, so every load message lands in s[0].
        Assert.Single(Regex.Matches(s[0], "LoadLevel 3: no such level"));
    }

    [Fact]
    public void Gato_ocupado_recusa_loja_e_os_outros_alvos()
    {
        // While the paw clip runs, the shop and other targets are refused, but the site popup
        // still opens.
        var s = Rodar(Aberto + "tap pata\ntap loja\ntap agua\ntap bola\ntap cavalo\ntap Site\nshow");
        Assert.Contains("flags: clicoupata relaxado", s[1]);
        Assert.Contains("loja=False", s[1]);
        Assert.Contains("popapsite=True", s[1]);
    }
}
