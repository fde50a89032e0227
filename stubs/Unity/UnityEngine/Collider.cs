// Stand-in for Unity's engine (UnityEngine): colliders: their shapes, and ray tests against them in world space (no simulation).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        private static readonly List<Collider> s_Colliders = new List<Collider>();

        public Collider()
        {
            s_Colliders.Add(this);
        }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>The world-space box around the collider's shape; empty while disabled or inactive.</summary>
        public Bounds bounds
        {
            get
            {
                if (!enabled || gameObject == null || !gameObject.activeInHierarchy) return new Bounds();
                Bounds local = LocalBounds();
                Matrix4x4 toWorld = transform.localToWorldMatrix;
                Vector3 lo = local.min, hi = local.max;
                Bounds world = new Bounds(toWorld.MultiplyPoint3x4(lo), Vector3.zero);
                for (int i = 1; i < 8; i++)
                {
                    Vector3 corner = new Vector3((i & 1) != 0 ? hi.x : lo.x, (i & 2) != 0 ? hi.y : lo.y, (i & 4) != 0 ? hi.z : lo.z);
                    world.Encapsulate(toWorld.MultiplyPoint3x4(corner));
                }
                return world;
            }
        }

        internal virtual Bounds LocalBounds()
        {
            return new Bounds();
        }

        /// <summary>Live colliders, enabled and on active GameObjects.</summary>
        internal static List<Collider> Active()
        {
            s_Colliders.RemoveAll(c => !c);
            List<Collider> result = new List<Collider>();
            foreach (Collider c in s_Colliders)
                if (c.enabled && c.gameObject != null && c.gameObject.activeInHierarchy) result.Add(c);
            return result;
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float distance;
            Vector3 normal;
            if (!enabled || !IntersectWorld(ray, out distance, out normal) || distance > maxDistance) return false;
            hitInfo = new RaycastHit(this, ray.GetPoint(distance), normal, distance);
            return true;
        }

        /// <summary>The ray in this collider's local space (direction not normalized, so the ray parameter is the world distance).</summary>
        internal bool IntersectWorld(Ray ray, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin);
            Vector3 d = toLocal.MultiplyVector(ray.direction);
            Vector3 localNormal;
            if (!IntersectLocal(o, d, out distance, out localNormal)) return false;
            normal = toLocal.transpose.MultiplyVector(localNormal).normalized;
            return true;
        }

        internal virtual bool IntersectLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            t = 0f;
            normal = Vector3.zero;
            return false;
        }

        internal static bool IntersectSphere(Vector3 o, Vector3 d, Vector3 c, float r, out float t, out Vector3 normal)
        {
            t = 0f;
            normal = Vector3.zero;
            Vector3 oc = o - c;
            float a = Vector3.Dot(d, d);
            float b = 2f * Vector3.Dot(oc, d);
            float cc = Vector3.Dot(oc, oc) - r * r;
            if (a <= 0f) return false;
            float disc = b * b - 4f * a * cc;
            if (disc < 0f) return false;
            float sq = (float)Math.Sqrt(disc);
            float t0 = (-b - sq) / (2f * a);
            float t1 = (-b + sq) / (2f * a);
            if (t1 < 0f) return false;
            // A ray starting inside does not hit from within, as in the engine.
            if (t0 < 0f) return false;
            t = t0;
            normal = (o + d * t - c).normalized;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override Bounds LocalBounds()
        {
            return new Bounds(center, size);
        }

        internal override bool IntersectLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            t = 0f;
            normal = Vector3.zero;
            Vector3 half = size * 0.5f;
            Vector3 lo = center - half, hi = center + half;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1E-12f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                float s = -1f;
                if (t1 > t2)
                {
                    float tmp = t1; t1 = t2; t2 = tmp;
                    s = 1f;
                }
                if (t1 > tmin)
                {
                    tmin = t1;
                    axis = i;
                    sign = s;
                }
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            // Starting inside the box is no hit, as in the engine.
            if (tmin < 0f || axis < 0) return false;
            t = tmin;
            Vector3 n = Vector3.zero;
            n[axis] = sign;
            normal = n;
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override Bounds LocalBounds()
        {
            return new Bounds(center, Vector3.one * (radius * 2f));
        }

        /// <summary>
        /// Unity keeps a sphere collider round and scales its radius by the largest component of
        /// the transform's lossy scale. This stub intersects in local space instead, so under
        /// non-uniform scale the shape it hits, and the bounds it reports, is an ellipsoid.
        /// </summary>
        internal override bool IntersectLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            return IntersectSphere(o, d, center, radius, out t, out normal);
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;

        /// <summary>The axis of the capsule: 0 x, 1 y, 2 z.</summary>
        public int direction { get; set; } = 1;

        internal override Bounds LocalBounds()
        {
            Vector3 size = Vector3.one * (radius * 2f);
            size[Mathf.Clamp(direction, 0, 2)] = Mathf.Max(height, radius * 2f);
            return new Bounds(center, size);
        }

        /// <summary>
        /// Under non-uniform scale, Unity keeps a capsule's caps round and scales its radius by the
        /// larger of the two cross-axis scales. This stub works in local space, so the caps and the
        /// side stretch with the transform.
        /// </summary>
        internal override bool IntersectLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            t = float.PositiveInfinity;
            normal = Vector3.zero;
            int axis = Mathf.Clamp(direction, 0, 2);
            float halfSegment = Math.Max(0f, height * 0.5f - radius);
            Vector3 axisDir = Vector3.zero;
            axisDir[axis] = 1f;
            Vector3 a = center - axisDir * halfSegment;
            Vector3 b = center + axisDir * halfSegment;

            float ts;
            Vector3 ns;
            if (IntersectSphere(o, d, a, radius, out ts, out ns) && ts < t) { t = ts; normal = ns; }
            if (IntersectSphere(o, d, b, radius, out ts, out ns) && ts < t) { t = ts; normal = ns; }

            // The side: an infinite cylinder around the axis, cut to the segment.
            Vector3 oc = o - a;
            Vector3 dp = d - axisDir * d[axis];
            Vector3 op = oc - axisDir * oc[axis];
            float qa = Vector3.Dot(dp, dp);
            if (qa > 0f)
            {
                float qb = 2f * Vector3.Dot(op, dp);
                float qc = Vector3.Dot(op, op) - radius * radius;
                float disc = qb * qb - 4f * qa * qc;
                if (disc >= 0f)
                {
                    float tc = (-qb - (float)Math.Sqrt(disc)) / (2f * qa);
                    if (tc >= 0f && tc < t)
                    {
                        float along = oc[axis] + d[axis] * tc;
                        if (along >= 0f && along <= 2f * halfSegment)
                        {
                            t = tc;
                            normal = (op + dp * tc).normalized;
                        }
                    }
                }
            }
            return !float.IsPositiveInfinity(t);
        }
    }
}
