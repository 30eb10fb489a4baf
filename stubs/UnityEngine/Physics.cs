// Stand-in for Unity's engine (UnityEngine): plain physics. Rigidbodies move under gravity, drag and forces;
// colliders report triggers and collisions as they start to overlap; rays and spheres query them. The only collision
// response is a bounce off a solid whose material is bouncy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        public bool useGravity = true, isKinematic;
        internal Vector3 force, torque;

        public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
        public void AddForce(Vector3 f, ForceMode mode)
        {
            if (mode == ForceMode.Force) force += f;
            else if (mode == ForceMode.Acceleration) force += f * mass;
            else if (mode == ForceMode.Impulse) velocity += f / mass;
            else velocity += f;
        }
        public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
        public void AddTorque(Vector3 t) { torque += t; }
        public void AddTorque(float x, float y, float z) { torque += new Vector3(x, y, z); }
        /// <summary>
        /// MovePosition and MoveRotation here set the transform at once and ignore isKinematic;
        /// Unity moves the body there during the next physics step instead, interpolated for
        /// kinematic bodies.
        /// </summary>
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion r) { transform.rotation = r; }

        internal void Integrate(float dt)
        {
            if (isKinematic) { force = torque = Vector3.zero; return; }
            if (useGravity) velocity += Physics.gravity * dt;
            velocity += force / mass * dt;
            angularVelocity += torque / mass * dt;
            force = torque = Vector3.zero;
            velocity *= Mathf.Clamp01(1 - drag * dt);
            angularVelocity *= Mathf.Clamp01(1 - angularDrag * dt);
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            // Bodies that have all but stopped go to sleep, as Unity's do.
            if (0.5f * (velocity.sqrMagnitude + angularVelocity.sqrMagnitude) < Physics.sleepThreshold)
            {
                velocity = angularVelocity = Vector3.zero;
                return;
            }
            transform.position += velocity * dt;
            float w = angularVelocity.magnitude;
            if (w > 0) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
        }
    }

    /// <summary>A collider's surface; a bounciness above 0 makes bodies bounce off it.</summary>
    public class PhysicMaterial : Object { public float bounciness; }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public PhysicMaterial sharedMaterial;
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r) return r; } return null; }
        }
        /// <summary>The world shape: a sphere (radius > 0) or an oriented box.</summary>
        internal virtual Shape WorldShape() { return UnityEngine.Shape.Box(transform, Vector3.zero, Vector3.one); }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override Shape WorldShape() { return UnityEngine.Shape.Sphere(transform, center, radius); }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        internal override Shape WorldShape() { return UnityEngine.Shape.Box(transform, center, size); }
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2;
        public int direction = 1;
        /// <summary>
        /// Unity collides with a true capsule with rounded ends, but this stub uses the capsule's
        /// bounding box: the diameter on two axes and the height, or the diameter if that is
        /// larger, along the axis chosen by direction (for example radius 0.5, height 2 and
        /// direction 1 give a box of 1 × 2 × 1).
        /// </summary>
        internal override Shape WorldShape()
        {
            Vector3 size = new Vector3(radius * 2, radius * 2, radius * 2);
            size[direction] = Math.Max(height, radius * 2);
            return UnityEngine.Shape.Box(transform, center, size);
        }
    }
    public class MeshCollider : Collider
    {
        public bool convex;
        public Mesh sharedMesh;
        /// <summary>
        /// The convex flag is never read here, and the mesh counts only as its axis-aligned bounds
        /// box; Unity collides with the mesh's own triangles, or with their convex hull when convex
        /// is set. With no mesh, the base unit box is used.
        /// </summary>
        internal override Shape WorldShape()
        {
            Mesh m = sharedMesh ?? (GetComponent<MeshFilter>() ? GetComponent<MeshFilter>().sharedMesh : null);
            return m != null ? UnityEngine.Shape.Box(transform, m.bounds.center, m.bounds.size) : base.WorldShape();
        }
    }
    /// <summary>
    /// The ground of a Terrain, as the box of its transform. It carries bodies as Unity's does: a solid collider of a moving
    /// body that sinks below its top is put back on it and loses the speed into it, so the body rests or slides along it.
    /// </summary>
    public class TerrainCollider : Collider
    {
        internal void Carry(Collider c)
        {
            Rigidbody r = c.attachedRigidbody;
            if (c.isTrigger || !r || r.isKinematic) return;
            Shape ground = WorldShape(), body = c.WorldShape();
            if (!Shape.Overlap(ground, body)) return;
            Vector3 up = ground.ax[1];
            float depth = Vector3.Dot(ground.c, up) + ground.h.y - Vector3.Dot(body.c, up) + body.Extent(up);
            if (depth <= 0) return;
            r.transform.position += up * depth;
            r.velocity -= up * Math.Min(0, Vector3.Dot(r.velocity, up));
        }
    }
    public struct WheelFrictionCurve { public float stiffness; }
    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, suspensionDistance = 0.3f, motorTorque, brakeTorque, steerAngle;
        /// <summary>
        /// The stiffness values are never read in this stub, so sideways slip is always fully
        /// removed and drive force does not depend on them; in Unity, stiffness scales the friction
        /// the tyre applies.
        /// </summary>
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 }, sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
        /// <summary>Turns per minute, from the speed of the body along the wheel.</summary>
        public float rpm
        {
            get
            {
                Rigidbody r = attachedRigidbody;
                return r ? Vector3.Dot(r.velocity, transform.forward) / (2 * Mathf.PI * radius) * 60 : 0;
            }
        }
        internal override Shape WorldShape() { return UnityEngine.Shape.Sphere(transform, center, radius); }
        /// <summary>
        /// On the ground (a solid collider with no body, within radius + suspensionDistance below its centre) the wheel holds its
        /// body up and keeps it from sliding sideways; a wheel ahead of the body's centre turns the body so that it rolls along the
        /// wheel's heading (turned by steerAngle). The wheel pushes its body along that heading and brakes it. In the air it does nothing.
        /// </summary>
        internal void Drive(float dt, Shape[] solids)
        {
            Rigidbody r = attachedRigidbody;
            if (!r || r.isKinematic) return;
            Vector3 o = transform.TransformPoint(center), up = transform.up, side = transform.right, n;
            float ground = -1;
            foreach (Shape s in solids)
            {
                float t = s.Cast(o, -up, out n);
                if (t >= 0 && t <= radius + suspensionDistance && (ground < 0 || t < ground)) ground = t;
            }
            if (ground < 0) return;
            if (ground < radius) r.transform.position += up * (radius - ground);
            r.velocity -= up * Math.Min(0, Vector3.Dot(r.velocity, up)) + side * Vector3.Dot(r.velocity, side);
            Vector3 heading = Quaternion.AngleAxis(steerAngle, up) * transform.forward;
            float ahead = Vector3.Dot(o - r.transform.position, r.transform.forward);
            if (ahead > 0)
                r.angularVelocity += up * (Vector3.Dot(r.velocity, transform.forward) * (float)Math.Tan(steerAngle * Mathf.Deg2Rad) / ahead - Vector3.Dot(r.angularVelocity, up));
            r.AddForce(heading * (motorTorque / radius));
            float along = Vector3.Dot(r.velocity, heading);
            if (brakeTorque > 0 && along != 0) r.velocity -= heading * Math.Sign(along) * Math.Min(Math.Abs(along), brakeTorque / radius / r.mass * dt);
        }
    }

    public struct ContactPoint
    {
        public Vector3 point, normal;
        public Collider thisCollider, otherCollider;
    }
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public Vector3 relativeVelocity;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }
    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
    }

    internal struct Shape
    {
        public Vector3 c, h;
        public Vector3[] ax;
        public float r;
        public static Shape Sphere(Transform t, Vector3 center, float radius)
        {
            Vector3 s = t.lossyScale;
            return new Shape { c = t.TransformPoint(center), r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))) };
        }
        public static Shape Box(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 s = t.lossyScale; Quaternion q = t.rotation;
            return new Shape
            {
                c = t.TransformPoint(center),
                ax = new[] { q * Vector3.right, q * Vector3.up, q * Vector3.forward },
                h = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f
            };
        }
        public Vector3 Closest(Vector3 p)
        {
            if (ax == null) return c + (p - c).normalized * r;
            Vector3 d = p - c, q = c;
            for (int i = 0; i < 3; i++) q += ax[i] * Mathf.Clamp(Vector3.Dot(d, ax[i]), -h[i], h[i]);
            return q;
        }
        public float Extent(Vector3 axis)
        {
            if (ax == null) return r;
            return h.x * Math.Abs(Vector3.Dot(ax[0], axis)) + h.y * Math.Abs(Vector3.Dot(ax[1], axis)) + h.z * Math.Abs(Vector3.Dot(ax[2], axis));
        }
        public static bool Overlap(Shape a, Shape b)
        {
            if (a.ax == null && b.ax == null) return (a.c - b.c).sqrMagnitude <= (a.r + b.r) * (a.r + b.r);
            if (a.ax == null) return (b.Closest(a.c) - a.c).sqrMagnitude <= a.r * a.r;
            if (b.ax == null) return (a.Closest(b.c) - b.c).sqrMagnitude <= b.r * b.r;
            List<Vector3> axes = new List<Vector3>(a.ax.Concat(b.ax));
            foreach (Vector3 u in a.ax) foreach (Vector3 v in b.ax) { Vector3 x = Vector3.Cross(u, v); if (x.sqrMagnitude > 1e-6f) axes.Add(x.normalized); }
            Vector3 d = b.c - a.c;
            return axes.All(x => Math.Abs(Vector3.Dot(d, x)) <= a.Extent(x) + b.Extent(x));
        }
        /// <summary>Distance along the ray to the shape's surface, or -1; as in Unity, a ray that starts inside misses.</summary>
        public float Cast(Vector3 o, Vector3 dir, out Vector3 normal)
        {
            normal = Vector3.zero;
            if (ax == null)
            {
                Vector3 m = o - c;
                float b = Vector3.Dot(m, dir), cc = m.sqrMagnitude - r * r;
                if (cc < 0 || (cc > 0 && b > 0)) return -1;
                float disc = b * b - cc;
                if (disc < 0) return -1;
                float t = Math.Max(0, -b - (float)Math.Sqrt(disc));
                normal = (o + dir * t - c).normalized;
                return t;
            }
            float tmin = 0, tmax = float.MaxValue;
            Vector3 p = c - o;
            for (int i = 0; i < 3; i++)
            {
                float e = Vector3.Dot(ax[i], p), f = Vector3.Dot(ax[i], dir);
                if (Math.Abs(f) > 1e-7f)
                {
                    float t1 = (e + h[i]) / f, t2 = (e - h[i]) / f;
                    Vector3 n = ax[i] * (f > 0 ? -1 : 1);
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    if (t1 > tmin) { tmin = t1; normal = n; }
                    tmax = Math.Min(tmax, t2);
                    if (tmin > tmax) return -1;
                }
                else if (-e - h[i] > 0 || -e + h[i] < 0) return -1;
            }
            return tmin > 0 ? tmin : -1;
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public const int DefaultRaycastLayers = ~4;
        internal static float sleepThreshold = 0.005f;
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        static Collider[] Colliders()
        {
            return World.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
        }

        internal static void Step(float dt)
        {
            Collider[] all = Colliders();
            Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
            Shape[] solids = all.Where((c, i) => !c.isTrigger && !bodies[i]).Select(c => c.WorldShape()).ToArray();
            foreach (GameObject g in World.Live().Where(g => g.activeInHierarchy))
            {
                foreach (WheelCollider w in g.components.OfType<WheelCollider>()) if (w.enabled) w.Drive(dt, solids);
                Rigidbody r = g.GetComponent<Rigidbody>();
                if (r) r.Integrate(dt);
            }
            foreach (TerrainCollider t in all.OfType<TerrainCollider>().Where(t => !t.isTrigger).ToArray())
                foreach (Collider c in all) if (!(c is TerrainCollider)) t.Carry(c);
            Shape[] shapes = all.Select(c => c.WorldShape()).ToArray();
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    if ((!bodies[i] && !bodies[j]) || bodies[i] == bodies[j]) continue;
                    if (!Shape.Overlap(shapes[i], shapes[j])) continue;
                    Tuple<Collider, Collider> key = Tuple.Create(all[i], all[j]);
                    now.Add(key);
                    bool trigger = all[i].isTrigger || all[j].isTrigger;
                    if (!trigger) { Bounce(bodies[i], all[j], shapes[i], shapes[j]); Bounce(bodies[j], all[i], shapes[j], shapes[i]); }
                    // Pairs that are already touching get only OnTriggerStay here, and solid pairs
                    // get nothing after the enter; Unity also sends OnCollisionStay every physics
                    // step while two solids keep touching.
                    if (touching.Contains(key)) { if (trigger) Both(all[i], all[j], "OnTriggerStay", null, null); continue; }
                    if (trigger) Both(all[i], all[j], "OnTriggerEnter", null, null);
                    else Both(all[i], all[j], "OnCollisionEnter", shapes[i], shapes[j]);
                }
            // Only trigger pairs get an exit message here, and only if both colliders still exist;
            // Unity also sends OnCollisionExit when two solids stop touching.
            foreach (var gone in touching.Where(k => !now.Contains(k)))
                if (gone.Item1 && gone.Item2 && (gone.Item1.isTrigger || gone.Item2.isTrigger)) Both(gone.Item1, gone.Item2, "OnTriggerExit", null, null);
            touching = now;
        }

        /// <summary>A moving body meeting a bouncy solid: its speed into the face is turned back, times the bounciness.</summary>
        static void Bounce(Rigidbody r, Collider other, Shape self, Shape face)
        {
            if (!r || r.isKinematic || other.sharedMaterial == null || other.sharedMaterial.bounciness <= 0) return;
            Vector3 n = (self.c - face.Closest(self.c)).normalized;
            float into = Vector3.Dot(r.velocity, n);
            if (into < 0) r.velocity -= n * into * (1 + other.sharedMaterial.bounciness);
        }

        static void Both(Collider a, Collider b, string message, Shape? sa, Shape? sb)
        {
            Event(a, b, message, sa.HasValue ? Hit(a, b, sb.Value, sa.Value) : null);
            Event(b, a, message, sa.HasValue ? Hit(b, a, sa.Value, sb.Value) : null);
        }
        static Collision Hit(Collider self, Collider other, Shape otherShape, Shape selfShape)
        {
            Vector3 p = otherShape.Closest(selfShape.c);
            Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
            return new Collision
            {
                collider = other,
                relativeVelocity = (rb ? rb.velocity : Vector3.zero) - (ra ? ra.velocity : Vector3.zero),
                contacts = new[] { new ContactPoint { point = p, normal = (selfShape.c - p).normalized, thisCollider = self, otherCollider = other } }
            };
        }
        /// <summary>The event reaches the collider's object and, when it is elsewhere, its body's object, as Unity does.</summary>
        static void Event(Collider self, Collider other, string message, Collision collision)
        {
            if (!self || !other) return;
            object arg = collision != null ? (object)collision : other;
            World.Send(self.gameObject, message, arg, true);
            Rigidbody r = self.attachedRigidbody;
            if (r && r.gameObject != self.gameObject) World.Send(r.gameObject, message, arg, true);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            direction = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 n;
                float t = c.WorldShape().Cast(origin, direction, out n);
                if (t < 0 || t > best) continue;
                best = t; found = true;
                hitInfo = new RaycastHit { point = origin + direction * t, normal = n, distance = t, collider = c };
            }
            return found;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance, layerMask);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            Shape s = new Shape { c = position, r = radius };
            return Colliders().Where(c => Shape.Overlap(s, c.WorldShape())).ToArray();
        }
        internal static void Reset() { touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }
    }
}
