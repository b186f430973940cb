// Stand-in for the Unity engine (not the engine): the host's frame loop, coroutines, time, input and saved values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objetos = new List<GameObject>();
        static readonly List<(IEnumerator rotina, double vence)> rotinas = new List<(IEnumerator, double)>();
        internal static int Quadro;

        // One frame of 0.02 s: Awake and Start of new scripts, FixedUpdate, physics, Update, due coroutines.
        public static void Frame()
        {
            Input.NovoQuadro();
            var scripts = Objetos.SelectMany(g => g.Componentes).OfType<MonoBehaviour>().ToList();
            foreach (var s in scripts.Where(s => !s.Acordou && s.gameObject.activeSelf)) { s.Acordou = true; s.Mensagem("Awake"); }
            foreach (var s in scripts.Where(s => s.Acordou && !s.Começou && s.gameObject.activeSelf)) { s.Começou = true; s.Mensagem("Start"); }
            foreach (var s in scripts.Where(s => s.Começou && s.gameObject.activeSelf)) s.Mensagem("FixedUpdate");
            Physics2D.Passo();
            foreach (var s in scripts.Where(s => s.Começou && s.gameObject.activeSelf)) s.Mensagem("Update");
            var agora = Time.time + 1e-4;
            foreach (var r in rotinas.Where(r => r.vence <= agora).ToList())
            {
                rotinas.Remove(r);
                Iniciar(r.rotina);
            }
            Quadro++;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
        }

        public static void Reset()
        {
            Objetos.Clear();
            rotinas.Clear();
            Input.Limpar();
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.Limpar();
            Physics2D.Limpar();
            Quadro = 0;
        }

        // Runs a coroutine to its next yield and keeps it until it is due again.
        internal static void Iniciar(IEnumerator rotina)
        {
            if (rotina.MoveNext())
                rotinas.Add((rotina, Time.time + (rotina.Current is WaitForSeconds espera ? espera.Segundos : Time.deltaTime)));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float Segundos;
        public WaitForSeconds(float seconds) => Segundos = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 in this stub; in Unity, deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => Engine.Quadro * deltaTime;
    }

    public enum KeyCode { B, E, O, P }

    public static class Input
    {
        static HashSet<KeyCode> descendo = new HashSet<KeyCode>(), subindo = new HashSet<KeyCode>();
        static HashSet<KeyCode> proximoDescendo = new HashSet<KeyCode>(), proximoSubindo = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();

        public static void Press(KeyCode key) => proximoDescendo.Add(key);
        public static void Release(KeyCode key) => proximoSubindo.Add(key);
        public static void SetAxis(string axisName, float value) => eixos[axisName] = value;

        public static bool GetKeyDown(KeyCode key) => descendo.Contains(key);
        public static bool GetKeyUp(KeyCode key) => subindo.Contains(key);
        public static float GetAxis(string axisName) => eixos.TryGetValue(axisName, out var valor) ? valor : 0f;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        internal static void NovoQuadro()
        {
            (descendo, proximoDescendo) = (proximoDescendo, new HashSet<KeyCode>());
            (subindo, proximoSubindo) = (proximoSubindo, new HashSet<KeyCode>());
        }

        internal static void Limpar()
        {
            foreach (var teclas in new[] { descendo, subindo, proximoDescendo, proximoSubindo }) teclas.Clear();
            eixos.Clear();
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process in this stub; Unity writes PlayerPrefs to
        /// storage that outlasts the run.
        /// </summary>
        static readonly Dictionary<string, int> valores = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => valores[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => valores.TryGetValue(key, out var valor) ? valor : defaultValue;
        public static void DeleteAll() => valores.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        /// <summary>
        /// Empty in this stub; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
