// The start program: plays the host's part that Unity would. It registers the two scenes, builds
// the room from the game's own scripts, runs frames in Unity's order and takes typed commands
// (see the README), one a line, until the end of input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Number parsing and the Vector3 printout follow the invariant culture, so "2.5" parses and prints
// with a dot on any machine locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// A level's index is its place in this list, so Loading is 0 and Inicio is 1; Engine.Load and
// Application.LoadLevel look levels up by name or by this index.
Engine.levels.Add(("Loading", () => new GameObject("loading").AddComponent<LoadingGato>()));
Engine.levels.Add(("Inicio", Inicio));
// The pointer starts mid-screen: the typed point (400, 240) becomes Unity's (400, 480 - 240 =
// 240).
Apontar(400, 240);
// Load builds the room and sends Awake, but Start waits for the first Engine.Frame, so no script
// runs Start before the first command that steps a frame.
Engine.Load("Loading");

string linha;
while ((linha = Console.ReadLine()) != null)
{
    // A blank line splits into an empty array, so FirstOrDefault gives null and the case below
    // skips it.
    var p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Nothing catches a missing argument or a non-number here, so either one ends the program with
    // an exception.
    float N(int i) => float.Parse(p[i]);
    switch (p.FirstOrDefault())
    {
        case null:
            break;
        case "wait":
            // N(1) is parsed on every pass, and a fraction rounds up: "wait 2.5" steps frames for
            // i = 0, 1 and 2.
            for (int i = 0; i < N(1); i++) Engine.Frame();
            break;
        case "tap":
            // For this one frame the named object gets OnMouseOver; Frame clears over afterwards.
            Engine.over = Achar(p[1]);
            if (Engine.over == null)
            {
                Console.WriteLine("no object " + p[1]);
                break;
            }
            // The point is optional. "tap gato 100 50" moves the pointer to Unity's (100, 430);
            // without a point, the last one stays.
            if (p.Length > 3) Apontar(N(2), N(3));
            // Both flags are on for exactly one frame, so GetButton, GetButtonDown and GetKeyDown
            // all see the press; Frame clears down and this code clears held.
            Input.held = Input.down = true;
            Engine.Frame();
            Input.held = false;
            break;
        case "gui":
            // The point is in GUI pixels from the top left, with no flip. GUI.Button maps it back
            // through GUI.matrix, and Frame drops the click if no button takes it.
            Engine.click = new Vector3(N(1), N(2), 0);
            Engine.Frame();
            break;
        case "hold":
            // down stays false, so only GetButton sees this press, for N(3) frames.
            Apontar(N(1), N(2));
            Input.held = true;
            for (int i = 0; i < N(3); i++) Engine.Frame();
            Input.held = false;
            break;
        case "ad":
            UnityAds.ponto++;
            break;
        case "show":
            Mostrar();
            break;
        default:
            Console.WriteLine("unknown command: " + linha);
            break;
    }
}

// Typed points count from the top left of the 800 by 480 screen; Unity's pointer counts y from the bottom.
static void Apontar(float x, float y) => Input.mousePosition = new Vector3(x, Screen.height - y, 0);

// Gives the first object in the scene with that name, in creation order, or null; the four walls
// all share one name.
static GameObject Achar(string nome) => Engine.scene.Find(o => o.name == nome);

// The arguments run x, then z, then an optional height y: Obj("prato", 1, -1) stands at (1, 0,
// -1).
static GameObject Obj(string nome, float x, float z, float y = 0)
{
    var o = new GameObject(nome);
    o.transform.position = new Vector3(x, y, z);
    return o;
}

// The "Inicio" room on a floor at y 0, under a camera 8 above it looking straight down.
static void Inicio()
{
    // Euler(90, 0, 0) turns forward (0, 0, 1) into (0, -1, 0), so the camera at (0, 8, 0) casts
    // its rays down onto the floor.
    var camera = Obj("camera", 0, 0, 8);
    camera.transform.rotation = Quaternion.Euler(90, 0, 0);
    camera.AddComponent<Camera>();
    // Each name also names a public bool field of Cutucada, which is set on that object's own
    // Cutucada; a name with no such field makes GetField return null and SetValue throw.
    foreach (var (nome, x, z) in new[] { ("plano", 0f, 0f), ("inicio", 0f, 0f), ("prato", 1f, -1f), ("agua", -2f, -1.5f),
        ("cama", -2.5f, 1.5f), ("arranhador", 2.5f, -1.5f), ("loja", -5f, -3.5f), ("status", -4f, -3.5f), ("Site", -3f, -3.5f),
        ("pata", 0.2f, 0.3f), ("pataorelha", 0f, 0.4f) })
        typeof(Cutucada).GetField(nome).SetValue(Obj(nome, x, z).AddComponent<Cutucada>(), true);
    Obj("minigame", 5, -3.5f).AddComponent<ScriptMinigameJs>();

    var cavalo = Obj("cavalo", 2, 2);
    cavalo.AddComponent<Animation>();
    // Five waypoint objects, rota0 to rota4, are given to the horse in array order.
    cavalo.AddComponent<AI_Cavalo>().rota = new[] { (3f, 3f), (1f, 3f), (3.5f, 1f), (2.5f, 0.5f), (1f, 1.5f) }
        .Select((r, i) => Obj("rota" + i, r.Item1, r.Item2)).ToArray();
    cavalo.AddComponent<Cutucada_alvo>();

    // The ball is kinematic, so Rigidbody.Step zeroes its velocity every frame and it moves only
    // when a script sets its position. It is the only Rigidbody here, so only its position is
    // tested against the colliders for OnTriggerEnter.
    var bola = Obj("bola", 1, -2, 0.2f);
    bola.AddComponent<Renderer>();
    var corpo = bola.AddComponent<Rigidbody>();
    corpo.isKinematic = true;
    corpo.useGravity = false;
    var bolinha = bola.AddComponent<Bolinha>();
    bolinha.cameramira = camera.GetComponent<Camera>();
    bolinha.bolinha = bola;
    bolinha.Distance = 7;
    bola.AddComponent<PegarBola>().bola = true;
    bola.AddComponent<ColidirComBola>();
    var capsula = Obj("capsula", 0, 0, 0.5f);
    capsula.AddComponent<Collider>();
    capsula.AddComponent<Capsulabrincar>().capsule = capsula;
    // The walls box the room: 16 long at z ±4.5 and 9 long at x ±7.5, each 2 high around y 1, so
    // the ball at height 0.2 falls inside their height.
    foreach (var (x, z, largura, fundo) in new[] { (0f, 4.5f, 16f, 0.4f), (0f, -4.5f, 16f, 0.4f), (7.5f, 0f, 0.4f, 9f), (-7.5f, 0f, 0.4f, 9f) })
    {
        var parede = Obj("parede", x, z, 1);
        parede.tag = "Parede";
        parede.AddComponent<Collider>().size = new Vector3(largura, 2, fundo);
    }

    // These references are all set before Awake, because Load sends Awake only after the room is
    // built.
    var gato = Obj("gato", 0, 0);
    gato.AddComponent<Animation>();
    var ia = gato.AddComponent<IA_gato>();
    ia.comidaRacao = cavalo;
    ia.comidaAgua = Achar("agua");
    ia.cama = Achar("cama");
    ia.inicio = Achar("inicio");
    ia.arranhador = Achar("arranhador");
    ia.bolinha = bola;

    // OnGUI reaches these scripts in the order they are added, so where buttons overlap, the
    // earlier script takes the click.
    var gui = new GameObject("interface");
    gui.AddComponent<Idioma>();
    gui.AddComponent<Nome_Usuario>();
    gui.AddComponent<ConfigStatus>();
    gui.AddComponent<Loja>();
    gui.AddComponent<Gui_Patreon>();
    gui.AddComponent<PopAppGato>();
    gui.AddComponent<Status>();
    gui.AddComponent<LiberarItem>();
    gui.AddComponent<UnityAds>();
    // Blank placeholders for every texture and skin the scripts hold.
    foreach (var c in new Component[] { bolinha, gui.GetComponent<ConfigStatus>(), gui.GetComponent<Loja>(), gui.GetComponent<Gui_Patreon>() })
        foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(Texture) || f.FieldType == typeof(GUISkin)))
            f.SetValue(c, Activator.CreateInstance(f.FieldType));
}

// The gui lines show what OnGUI drew in the last frame, so before the first frame they are empty.
static void Mostrar()
{
    Console.WriteLine($"scene {Engine.loaded} {Screen.orientation}");
    Console.WriteLine($"language ingles={Idioma.ingles} brasil={Idioma.brasil} espanha={Idioma.espanha} name={Nome_Usuario.NomeUsuario}");
    foreach (var d in GUI.drawn) Console.WriteLine("gui " + d);
    var gato = Achar("gato");
    // Until Inicio is loaded there is no cat, and only the scene and language lines print.
    if (gato == null) return;
    var flags = typeof(IA_gato).GetFields(BindingFlags.Public | BindingFlags.Static)
        .Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(null)).Select(f => f.Name);
    Console.WriteLine($"cat {gato.transform.position} clip={gato.GetComponent<Animation>().playing} flags: {string.Join(" ", flags)}");
    var cavalo = Achar("cavalo");
    Console.WriteLine($"horse {cavalo.transform.position} clip={cavalo.GetComponent<Animation>().playing} vivo={AI_Cavalo.vivo} espantado={AI_Cavalo.espantado} prato={Cutucada_alvo.prato} pratotoc={Cutucada_alvo.pratotoc}");
    Console.WriteLine($"ball {Achar("bola").transform.position} capsule collider={Achar("capsula").GetComponent<Collider>().enabled}");
    Console.WriteLine($"loja={Loja.loja} pagina={Achar("interface").GetComponent<Loja>().pagina} ativar={ConfigStatus.ativar} status={Status.status} bemvindo={PopAppGato.bemvindo} popapsite={Gui_Patreon.popapsite} especie={compraveis.especie} chapeu={compraveis.chapeu} ponto={UnityAds.ponto}");
}
