// Stand-in for the Unity engine (not the engine): bodies moved by their velocity, box colliders, line and circle tests, triggers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public abstract class Collider2D : Component
    {
        public bool isTrigger;
        internal abstract Vector2 Tamanho { get; }
        /// <summary>
        /// The box comes from position and size only, so scale, rotation and offset are ignored;
        /// Unity's BoxCollider2D applies all three.
        /// </summary>
        internal Vector2 Minimo => (Vector2)transform.position + Tamanho * -0.5f;
        internal Vector2 Maximo => (Vector2)transform.position + Tamanho * 0.5f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 Tamanho => size;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();

        static IEnumerable<Collider2D> Colisores(int mascara) =>
            Engine.Objetos.Where(g => g.activeSelf && (mascara >> g.layer & 1) == 1).SelectMany(g => g.Componentes.OfType<Collider2D>()).ToList();

        // The nearest collider whose box the segment touches.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            var hit = new RaycastHit2D();
            float melhor = 2f;
            foreach (var c in Colisores(layerMask))
            {
                float t0 = 0f, t1 = 1f;
                if (Eixo(start.x, end.x - start.x, c.Minimo.x, c.Maximo.x, ref t0, ref t1)
                    && Eixo(start.y, end.y - start.y, c.Minimo.y, c.Maximo.y, ref t0, ref t1) && t0 < melhor)
                {
                    melhor = t0;
                    hit.collider = c;
                }
            }
            return hit;
        }

        static bool Eixo(float inicio, float passo, float minimo, float maximo, ref float t0, ref float t1)
        {
            if (passo == 0f) return inicio >= minimo && inicio <= maximo;
            float a = (minimo - inicio) / passo, b = (maximo - inicio) / passo;
            t0 = Math.Max(t0, Math.Min(a, b));
            t1 = Math.Min(t1, Math.Max(a, b));
            return t0 <= t1;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) =>
            Linecast(origin, origin + direction * (distance / direction.magnitude), layerMask);

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Colisores(layerMask).FirstOrDefault(c =>
            {
                float dx = point.x - Mathf.Clamp(point.x, c.Minimo.x, c.Maximo.x), dy = point.y - Mathf.Clamp(point.y, c.Minimo.y, c.Maximo.y);
                return dx * dx + dy * dy <= radius * radius;
            });

        // The physics step: bodies move, and a trigger whose box begins to overlap another gets OnTriggerEnter2D.
        internal static void Passo()
        {
            // Bodies move by velocity only in this stub; Unity's Rigidbody2D also falls under
            // gravity by default and is stopped by colliders.
            foreach (var corpo in Engine.Objetos.Where(g => g.activeSelf).SelectMany(g => g.Componentes.OfType<Rigidbody2D>()))
            {
                var p = corpo.transform.position;
                corpo.transform.position = new Vector3(p.x + corpo.velocity.x * Time.deltaTime, p.y + corpo.velocity.y * Time.deltaTime, p.z);
            }
            var todos = Colisores(-1);
            var agora = new HashSet<(Collider2D, Collider2D)>();
            // Trigger messages are sent even when neither object has a Rigidbody2D; Unity needs
            // one on at least one of the two objects.
            foreach (var gatilho in todos.Where(c => c.isTrigger))
                foreach (var outro in todos.Where(c => c.gameObject != gatilho.gameObject && Sobrepoe(gatilho, c)))
                {
                    agora.Add((gatilho, outro));
                    if (!tocando.Contains((gatilho, outro)))
                        foreach (var s in gatilho.gameObject.Componentes.OfType<MonoBehaviour>()) s.Mensagem("OnTriggerEnter2D", outro);
                }
            tocando = agora;
        }

        static bool Sobrepoe(Collider2D a, Collider2D b) =>
            a.Minimo.x <= b.Maximo.x && b.Minimo.x <= a.Maximo.x && a.Minimo.y <= b.Maximo.y && b.Minimo.y <= a.Maximo.y;

        internal static void Limpar() => tocando.Clear();
    }
}
