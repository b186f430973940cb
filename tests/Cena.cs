using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part for the tests: a new load of a scene, its objects, and the fields its data would fill.
static class Cena
{
    public const int CamadaPersonagem = 8;
    /// <summary>
    /// Mask with only bit 8 set (1 &lt;&lt; 8 = 256). The scripts' layer fields get it so they
    /// detect the bodies made by Corpo.
    /// </summary>
    public static readonly LayerMask Personagem = 1 << CamadaPersonagem;

    /// <summary>
    /// Snapshot taken once, when Cena is first used. Consts and readonly fields cannot be set, so
    /// they are left out. Fields of open generic types have no single value to read.
    /// </summary>
    static readonly (FieldInfo campo, object valor)[] estaticos = typeof(Controle2).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
        .Select(f => (f, f.GetValue(null))).ToArray();

    // The engine forgets everything, the scripts' static values are as the game starts them, and the saved game is this one.
    public static GameObject Nova(int progresso = 0, int idioma = 0)
    {
        Engine.Reset();
        // Reference values are put back as the same objects, so anything changed inside them is
        // not undone.
        foreach (var (campo, valor) in estaticos) campo.SetValue(null, valor);
        // These keys must match the game's spelling exactly, accents included.
        PlayerPrefs.SetInt("ProgreçãoNoJogo", progresso);
        PlayerPrefs.SetInt("IdiomoLoad", idioma);
        return new GameObject("Progreção").AddComponent<GravaProgreção>().gameObject;
    }

    // A script on its own object, with what the test sets, and every other unset public field filled with a fresh object.
    public static T Script<T>(Action<T> ajustar = null) where T : MonoBehaviour, new()
    {
        var script = new GameObject(typeof(T).Name).AddComponent<T>();
        ajustar?.Invoke(script);
        foreach (var campo in typeof(T).GetFields().Where(c => c.GetValue(script) == null))
        {
            var tipo = campo.FieldType;
            // Only GameObject and engine components are filled. Scripts and every other type stay
            // null for the test to set.
            if (tipo != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(tipo) || typeof(MonoBehaviour).IsAssignableFrom(tipo))) continue;
            var objeto = new GameObject(campo.Name);
            // Transform cannot be added as a component, so the new object's own transform is used.
            campo.SetValue(script, tipo == typeof(GameObject) ? objeto : tipo == typeof(Transform) ? objeto.transform
                : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null));
        }
        return script;
    }

    // The player of the house scenes: Controle2, a body, footsteps and a collider on the player's layer.
    public static Controle2 Jogador(GameObject progresso, float x = 0f)
    {
        var jogador = Corpo("Personagem", x);
        jogador.AddComponent<AudioSource>();
        var controle = jogador.AddComponent<Controle2>();
        controle.ObjetoDeProgreção = progresso;
        controle.animPlayer2 = jogador.AddComponent<Animator>();
        controle.animSombra = new GameObject("Sombra").AddComponent<Animator>();
        controle.sprite = jogador.AddComponent<SpriteRenderer>();
        controle.spriteSombra = controle.animSombra.gameObject.AddComponent<SpriteRenderer>();
        return controle;
    }

    public static GameObject Corpo(string nome, float x)
    {
        // Tag "Player" and layer 8 are what the scene scripts look for.
        var corpo = new GameObject(nome) { tag = "Player", layer = CamadaPersonagem };
        corpo.transform.position = new Vector3(x, 0f);
        corpo.AddComponent<Rigidbody2D>();
        corpo.AddComponent<BoxCollider2D>();
        return corpo;
    }

    public static Transform Ponto(float x, float y = 0f)
    {
        var ponto = new GameObject("Gismo").transform;
        ponto.position = new Vector3(x, y);
        return ponto;
    }

    public static void Apertar(KeyCode tecla = KeyCode.E)
    {
        // One frame, so the scripts see the key in their Update.
        Input.Press(tecla);
        Engine.Frame();
    }

    // E once the player may interact (after its first 0.5 s), then a few frames for what it changes.
    public static void Interagir()
    {
        // Waits until 0.02 s past the 0.5 s lock. At Time.time 0.1 this runs 0.42 s; later calls
        // don't wait.
        if (Time.time < 0.52f) Engine.Run(0.52f - Time.time);
        Apertar();
        Engine.Run(0.1f);
    }

    public static int Progresso => PlayerPrefs.GetInt("ProgreçãoNoJogo");

    // Walks with the "Horizontal" axis until x is reached, then lets go.
    public static void AndarAte(Transform quem, float x)
    {
        // lado is 0 when already at x, so no frame runs. Otherwise the loop stops on the first
        // frame at or past x, and the 5000-frame cap ends it if the body is stuck.
        float lado = Math.Sign(x - quem.position.x);
        Input.SetAxis("Horizontal", lado);
        for (int i = 0; i < 5000 && (x - quem.position.x) * lado > 0; i++) Engine.Frame();
        Input.SetAxis("Horizontal", 0f);
        Engine.Frame();
    }

    public static int Condição(Animator animador) => animador.GetInteger("Condição");

    public static int CenaPedida => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
}
