// Stand-in for the Unity engine (not the engine): objects, components and the scripts' messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only null is false in this stub; Unity also treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object objeto) => !(objeto is null);

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Objetos.Where(g => g.activeSelf).SelectMany(g => g.Componentes).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Componentes = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objetos.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var componente = new T { gameObject = this };
            Componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => Componentes.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only sets the flag in this stub; Unity also sends OnEnable or OnDisable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public static GameObject Find(string name) => Engine.Objetos.FirstOrDefault(g => g.activeSelf && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 localPosition { get => position; set => position = value; }
    }

    public class MonoBehaviour : Component
    {
        internal bool Acordou, Começou;

        public void StartCoroutine(IEnumerator rotina) => Engine.Iniciar(rotina);

        internal void Mensagem(string nome, params object[] argumentos) =>
            GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
