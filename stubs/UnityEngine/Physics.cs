// Stand-in for the engine's physics: bodies moved by gravity and velocity, box colliders for raycasts.
// Contacts are not detected: the host sends trigger and collision events with SendMessage.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Bodies move only when the host calls Step, which adds gravity to velocity and then velocity
    /// to position; Raycast clips the ray against each box's three slabs and keeps the nearest
    /// entry. RigidbodyConstraints has only None here and Step never reads constraints, unlike
    /// Unity, where constraint flags freeze position or rotation.
    /// </summary>
    public enum RigidbodyConstraints { None }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        public Vector3 position { get => transform.position; set => transform.position = value; }

        // Mass 1: the force over one 0.02 s step.
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
        public void AddRelativeForce(float x, float y, float z) => AddForce(transform.rotation * new Vector3(x, y, z));

        internal void Step(float seconds)
        {
            if (useGravity) velocity = velocity + new Vector3(0, -9.81f, 0) * seconds;
            position = position + velocity * seconds;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public readonly Collider collider;
        public readonly ContactPoint[] contacts;
        public Transform transform => collider.transform;

        // Host: a contact with the other collider at a point.
        public Collision(Collider other, Vector3 point)
        {
            collider = other;
            contacts = new[] { new ContactPoint { point = point } };
        }
    }

    public static class Physics
    {
        // Against every active box collider (position and scale, rotation ignored); the nearest hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction * (1 / direction.magnitude);
            foreach (BoxCollider box in Host.Live<BoxCollider>())
            {
                Vector3 s = box.transform.localScale, p = box.transform.position;
                float near = 0, far = maxDistance;
                if (Slab(origin.x, d.x, p.x, box.size.x * s.x, ref near, ref far)
                    && Slab(origin.y, d.y, p.y, box.size.y * s.y, ref near, ref far)
                    && Slab(origin.z, d.z, p.z, box.size.z * s.z, ref near, ref far))
                {
                    maxDistance = near;
                    hitInfo = new RaycastHit { point = origin + d * near, collider = box };
                }
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float direction, float center, float size, ref float near, ref float far)
        {
            float half = Math.Abs(size) / 2;
            if (direction == 0) return Math.Abs(origin - center) <= half;
            float t1 = (center - half - origin) / direction, t2 = (center + half - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
