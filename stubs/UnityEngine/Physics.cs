// Stand-in for the Unity engine (not the engine): plain 2D physics. Bodies move under gravity and
// drag, are pushed out of solid colliders that have no moving body and bounce off them with some
// loss; triggers get OnTriggerEnter2D on the first overlap and OnTriggerStay2D after it. A fast body
// moves in sub-steps. Shapes are axis-aligned boxes and circles; rotation is not taken into account.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public bool isKinematic;
        public float gravityScale = 1;
        public float drag;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 Center => (Vector2)transform.position + (Vector2)Vector3.Scale(transform.lossyScale, offset);

        public bool OverlapPoint(Vector2 point) => Physics2D.Separate(this, point, 0, out _, out _);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal Vector2 HalfSize
        {
            get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float WorldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        const float Bounce = 0.6f, RestSpeed = 0.5f;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>A point query: the first active collider under the origin (only a zero direction is used here).</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Colliders().FirstOrDefault(c => c.OverlapPoint(origin)) };

        static List<Collider2D> Colliders() => Host.Active().SelectMany(g => g.components.OfType<Collider2D>()).ToList();

        static bool Moving(GameObject g) => g.GetComponent<Rigidbody2D>() is Rigidbody2D rb && !rb.isKinematic;

        static IEnumerable<Rigidbody2D> Bodies() => Host.Active().Where(Moving).Select(g => g.GetComponent<Rigidbody2D>());

        internal static void Reset() { gravity = new Vector2(0, -9.81f); touching.Clear(); }

        /// <summary>
        /// A frame is split into equal sub-steps, as many as the fastest body needs to move no more
        /// than its radius in each, so that it neither passes through a solid collider nor skips a trigger.
        /// </summary>
        internal static void Step(float dt)
        {
            int n = Bodies().Select(b => (int)Math.Ceiling((b.velocity.magnitude + gravity.magnitude * Math.Abs(b.gravityScale) * dt) * dt / Reach(b)))
                .Append(1).Max();
            for (int i = 0; i < n; i++) SubStep(dt / n);
        }

        /// <summary>How far a body may move in one sub-step: its circle's radius, or half its box's shorter side.</summary>
        static float Reach(Rigidbody2D rb) => rb.GetComponent<Collider2D>() switch
        {
            CircleCollider2D c => c.WorldRadius,
            BoxCollider2D b => Math.Min(b.HalfSize.x, b.HalfSize.y),
            _ => float.PositiveInfinity
        };

        static void SubStep(float dt)
        {
            foreach (Rigidbody2D rb in Bodies().ToList())
            {
                rb.velocity = (rb.velocity + gravity * rb.gravityScale * dt) * (1 / (1 + rb.drag * dt));
                rb.transform.position += (Vector3)(rb.velocity * dt);
                rb.transform.Rotate(new Vector3(0, 0, rb.angularVelocity * dt));
            }
            List<Collider2D> all = Colliders();
            ILookup<bool, Collider2D> solids = all.Where(c => !c.isTrigger).ToLookup(c => Moving(c.gameObject));
            foreach (Collider2D body in solids[true])
                foreach (Collider2D solid in solids[false])
                {
                    if (!Separate(body, solid, out Vector2 n, out float depth)) continue;
                    var rb = body.GetComponent<Rigidbody2D>();
                    body.transform.position += (Vector3)(n * depth);
                    float vn = Vector2.Dot(rb.velocity, n);
                    if (vn < 0) rb.velocity -= n * (vn * (-vn * Bounce < RestSpeed ? 1 : 1 + Bounce));
                }
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D trigger in all.Where(c => c.isTrigger))
                foreach (Collider2D other in all)
                {
                    if (other.gameObject == trigger.gameObject) continue;
                    if (!trigger.GetComponent<Rigidbody2D>() && !other.GetComponent<Rigidbody2D>()) continue;
                    if (!Separate(other, trigger, out _, out _)) continue;
                    now.Add((trigger, other));
                    Host.SendMessage(trigger.gameObject, touching.Contains((trigger, other)) ? "OnTriggerStay2D" : "OnTriggerEnter2D", other);
                }
            touching = now;
        }

        /// <summary>Whether a overlaps b; n and depth are the shortest move that takes a out of b.</summary>
        internal static bool Separate(Collider2D a, Collider2D b, out Vector2 n, out float depth)
        {
            if (a is CircleCollider2D ca) return Separate(b, ca.Center, ca.WorldRadius, out n, out depth);
            var ba = (BoxCollider2D)a;
            if (b is CircleCollider2D cb)
            {
                bool hit = Separate(ba, cb.Center, cb.WorldRadius, out n, out depth);
                n = n * -1;
                return hit;
            }
            var bb = (BoxCollider2D)b;
            Vector2 d = ba.Center - bb.Center, h = ba.HalfSize + bb.HalfSize;
            float ox = h.x - Math.Abs(d.x), oy = h.y - Math.Abs(d.y);
            n = ox < oy ? new Vector2(d.x >= 0 ? 1 : -1, 0) : new Vector2(0, d.y >= 0 ? 1 : -1);
            depth = Math.Min(ox, oy);
            return ox > 0 && oy > 0;
        }

        /// <summary>Whether a circle (a point when r is 0) overlaps c; n and depth move the circle out.</summary>
        internal static bool Separate(Collider2D c, Vector2 p, float r, out Vector2 n, out float depth)
        {
            if (c is CircleCollider2D cc)
            {
                Vector2 d = p - cc.Center;
                float dist = d.magnitude;
                n = dist > 0 ? d / dist : new Vector2(0, 1);
                depth = r + cc.WorldRadius - dist;
                return depth > 0;
            }
            var box = (BoxCollider2D)c;
            Vector2 h = box.HalfSize, rel = p - box.Center;
            var near = new Vector2(Math.Clamp(rel.x, -h.x, h.x), Math.Clamp(rel.y, -h.y, h.y));
            Vector2 out_ = rel - near;
            float len = out_.magnitude;
            if (len > 0)
            {
                n = out_ / len;
                depth = r - len;
                return depth > 0;
            }
            float ox = h.x - Math.Abs(rel.x), oy = h.y - Math.Abs(rel.y);
            n = ox < oy ? new Vector2(rel.x >= 0 ? 1 : -1, 0) : new Vector2(0, rel.y >= 0 ? 1 : -1);
            depth = Math.Min(ox, oy) + r;
            return true;
        }
    }
}
