/*
 * Holds the game's interface text in static strings that other scripts read directly, such as the
 * shop's captions and button labels. Three static flags pick the language. Start loads them from
 * PlayerPrefs, and every Update saves them back and then rewrites all the strings from each block
 * whose flag is true. The blocks run in the order Portuguese, English, Spanish, so when more than
 * one flag is set the last one wins. When none is set, no block runs and the strings keep their
 * earlier values, which are null until some block has run.
 */
using System;

[Serializable]
public class Idioma : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Language flags read on every Update. To switch language, another script should set one flag
    /// true and the others false, because a true flag later in the order overrides an earlier one.
    /// </summary>
    [NonSerialized]
    public static bool ingles;

    [NonSerialized]
    public static bool brasil;

    [NonSerialized]
    public static bool espanha;

    /// <summary>
    /// Two captions that Loja alternates under its item grids: CadeadoL1 while its caption
    /// countdown is at or below 7, and CadeadoL2 while it is above.
    /// </summary>
    [NonSerialized]
    public static string CadeadoL1;

    [NonSerialized]
    public static string CadeadoL2;

    [NonSerialized]
    public static string eusou;

    [NonSerialized]
    public static string nome;

    [NonSerialized]
    public static string sair;

    [NonSerialized]
    public static string sim;

    [NonSerialized]
    public static string nao;

    [NonSerialized]
    public static string amanha;

    [NonSerialized]
    public static string maisjogos;

    [NonSerialized]
    public static string casa;

    [NonSerialized]
    public static string stress;

    [NonSerialized]
    public static string relaxada;

    [NonSerialized]
    public static string breve;

    [NonSerialized]
    public static string loja;

    [NonSerialized]
    public static string aoDedo;

    [NonSerialized]
    public static string stfome;

    [NonSerialized]
    public static string Satisfeita;

    [NonSerialized]
    public static string Bem;

    [NonSerialized]
    public static string Fome;

    [NonSerialized]
    public static string Faminta;

    [NonSerialized]
    public static string Morrendo;

    [NonSerialized]
    public static string bemvindoNovato;

    [NonSerialized]
    public static string bemvindo;

    [NonSerialized]
    public static string tbBemvindo;

    [NonSerialized]
    public static string pUpdates;

    [NonSerialized]
    public static string tbPaginaL1;

    [NonSerialized]
    public static string tbPaginaL2;

    [NonSerialized]
    public static string tbPaginaL3;

    [NonSerialized]
    public static string tbPaginaL4;

    [NonSerialized]
    public static string tbPaginaL5;

    /// <summary>
    /// Registration messages. RGjaexiste and RGbemvindo embed the current login or user name at the
    /// moment Update builds them.
    /// </summary>
    [NonSerialized]
    public static string RGjaexiste;

    [NonSerialized]
    public static string RGbemvindo;

    [NonSerialized]
    public static string RGsemconexao;

    [NonSerialized]
    public static string sIdioma;

    /// <summary>
    /// The limits of 3 and 8 exist only as text here; this class makes no length check.
    /// </summary>
    [NonSerialized]
    public static string RGminimo;

    [NonSerialized]
    public static string RGmaximo;

    [NonSerialized]
    public static string RGdsnome;

    [NonSerialized]
    public static string AranhaCheia;

    public virtual void Start()
    {
        brasil = true;
        // Each flag is true only when its stored int is exactly 1. A missing key reads as 0, so on
        // a first run all three are false and Update assigns no strings until one is set.
        ingles = UnityEngine.PlayerPrefs.GetInt("ingles") == 1;
        brasil = UnityEngine.PlayerPrefs.GetInt("brasil") == 1;
        espanha = UnityEngine.PlayerPrefs.GetInt("espanha") == 1;
    }

    public virtual void Update()
    {
        bool value = true;
        // Writing the flags back every frame keeps the stored values in step with any change
        // another script makes to them.
        UnityEngine.PlayerPrefs.SetInt("ingles", ingles ? 1 : 0);
        UnityEngine.PlayerPrefs.SetInt("brasil", brasil ? 1 : 0);
        UnityEngine.PlayerPrefs.SetInt("espanha", espanha ? 1 : 0);

        // The strings are rebuilt every frame rather than once, so the concatenated messages below
        // pick up a new user name or login as soon as it changes.
        if (brasil == value)
        {
            CadeadoL1 = "Reviva o Cavalo";
            CadeadoL2 = "Vendo Videos";
            eusou = "Eu Sou: ";
            nome = "Nome: ";
            sair = "Quer mesmo Sair? :'(";
            sim = "Sim";
            nao = "Nao";
            amanha = "amanha";
            maisjogos = "Outros Jogos Pets";
            casa = "Minha Casa";
            stress = "Estressada";
            relaxada = "Tranquila";
            breve = "Breve";
            loja = "Loja";
            stfome = "Fome: ";
            aoDedo = "Arraste o dedo, e solte sobre a tela";
            tbBemvindo = "Bem Vindo";
            Satisfeita = "Satisfeita";
            Bem = "Bem";
            Fome = "Fome";
            Faminta = "Faminta";
            Morrendo = "Morrendo";
            bemvindoNovato = "Ola jogador, seja bem vindo , escolha um nome para seu urso e seu idioma para iniciar. ";
            // Built from the static user name. Once Nome_Usuario has replaced an empty or
            // one-letter name, this reads "Ola, Anonimo :D".
            bemvindo = "Ola, " + Nome_Usuario.NomeUsuario + " :D";
            pUpdates = "Mais Jogos Pets";
            tbPaginaL1 = "Comida basica";
            tbPaginaL2 = "Alimento Vivo";
            tbPaginaL3 = "Aranhas";
            tbPaginaL4 = "Aquarios";
            tbPaginaL5 = "Paredes";
            RGdsnome = "Digite seu nome";
            // SistemaNick.Login is read each time the block runs, so the message shows whatever
            // login is stored there at that moment.
            RGjaexiste = "Ja existe: " + SistemaNick.Login;
            RGbemvindo = "Bem vindo, " + Nome_Usuario.NomeUsuario;
            RGsemconexao = "Sem Conexao";
            RGminimo = "no minimo 3 caracteres";
            RGmaximo = "maximo 8 caracteres";
            AranhaCheia = "Aranha esta Cheia";
            sIdioma = "Idioma";
        }

        // Runs after the Portuguese block, so if both flags are true the English text overwrites
        // it.
        if (ingles == value)
        {
            CadeadoL1 = "relive the horse";
            CadeadoL2 = "Watching Videos";
            eusou = "I am: ";
            nome = "Name: ";
            sair = "Exit?";
            sim = "Yes";
            nao = "No";
            amanha = "tomorrow";
            maisjogos = "More Games Pets";
            casa = "My Home";
            stress = "Stress";
            relaxada = "Relax";
            breve = "Soon";
            loja = "Shop";
            stfome = "Hunger: ";
            aoDedo = "Drag your finger on the screen and release";
            tbBemvindo = "Welcome";
            Satisfeita = "Satisfied";
            Bem = "Well";
            Fome = "Hunger";
            Faminta = "Hungry";
            Morrendo = "Dying";
            bemvindoNovato = "Hello player, welcome to game! Choose a name for your Bear and a language to start.";
            bemvindo = "Hello, " + Nome_Usuario.NomeUsuario;
            pUpdates = "More Games Pets";
            tbPaginaL1 = "basic food";
            tbPaginaL2 = "live food";
            tbPaginaL3 = "Spiders";
            tbPaginaL4 = "Terrariums";
            tbPaginaL5 = "Walls";
            RGdsnome = "type your name";
            RGjaexiste = "already exists: " + SistemaNick.Login;
            RGbemvindo = "Welcome, " + Nome_Usuario.NomeUsuario;
            RGsemconexao = "No Connection";
            RGminimo = "at least 3 characters";
            RGmaximo = "maximum 8 letters ";
            AranhaCheia = "Spider is full";
            sIdioma = "Language";
        }

        // This is the last block, so the Spanish text wins whenever its flag is true, whatever the
        // other two flags hold.
        if (espanha == value)
        {
            CadeadoL1 = "revivir el caballo";
            CadeadoL2 = "Watching Videos";
            eusou = "Soy: ";
            nome = "Nombre: ";
            sair = "Salir?";
            sim = "Si";
            nao = "No";
            amanha = "manana";
            maisjogos = "Otros juegos Pets";
            casa = "Vivienda";
            stress = "estres";
            relaxada = "Relajado";
            breve = "Breve";
            loja = "Shop";
            stfome = "Hambre: ";
            aoDedo = "Arrastre el dedo en la pantalla y suelte";
            tbBemvindo = "Bienvenido";
            Satisfeita = "satisfecho";
            Bem = "Bien";
            Fome = "Hambre";
            Faminta = "Hambriento";
            Morrendo = "Moribundo";
            bemvindoNovato = "Hola Jugador, bienvenido, elegir un nombre para su Bear y su idioma para empezar.";
            bemvindo = "Hola, " + Nome_Usuario.NomeUsuario;
            pUpdates = "Otros juegos Pets";
            tbPaginaL1 = "Alimento Basico";
            tbPaginaL2 = "Comida viva";
            tbPaginaL3 = "Aranas";
            tbPaginaL4 = "Terrarios";
            tbPaginaL5 = "Paredes";
            RGdsnome = "Escriba su nombre";
            RGjaexiste = "Ya existe: " + SistemaNick.Login;
            RGbemvindo = "Bienvenido, " + Nome_Usuario.NomeUsuario;
            RGsemconexao = "Sin conexion";
            RGminimo = "minimo de 3 caracteres";
            RGmaximo = "maximo 8 caracteres";
            AranhaCheia = "Spider es completa";
            sIdioma = "Idioma";
        }
    }
}
