// Stand-in for the Unity engine (not the engine): components that only keep their state; nothing is drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly Dictionary<string, int> inteiros = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => inteiros[name] = value;
        public int GetInteger(string name) => inteiros.TryGetValue(name, out var valor) ? valor : 0;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class SpriteRenderer : Component
    {
        public bool flipX, flipY;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main =>
            Engine.Objetos.Where(g => g.activeSelf && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        /// <summary>
        /// Black by default in this stub, unlike Unity, where a new Text's color is white.
        /// </summary>
        public Color color = new Color(0f, 0f, 0f);
        public Font font;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.Experimental.Rendering.Universal
{
    public class Light2D : Component
    {
        public float intensity = 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // Records the scene asked for; engine scenes are not loaded.
    public static class SceneManager
    {
        static Scene pedida = new Scene { buildIndex = -1 };
        /// <summary>
        /// Only records the name with build index -1, and GetActiveScene gives it at once; Unity
        /// loads the scene, with its real build index.
        /// </summary>
        public static void LoadScene(string sceneName) => pedida = new Scene { name = sceneName, buildIndex = -1 };
        public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);
        public static void LoadSceneAsync(int sceneBuildIndex) => pedida = new Scene { buildIndex = sceneBuildIndex };
        public static Scene GetActiveScene() => pedida;
        internal static void Limpar() => LoadSceneAsync(-1);
    }
}
