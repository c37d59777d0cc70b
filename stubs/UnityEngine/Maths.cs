// Stand-in for part of the Unity engine (UnityEngine.dll), which is not here and not rebuilt:
// the maths types the game's scripts call, with real results (Unity's left-handed axes, degrees).
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        // As in Unity, a vector too short to have a direction normalizes to zero.
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        const float Grau = (float)(Math.PI / 180);

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Unity's order: z, then x, then y.
        public static Quaternion Euler(float ex, float ey, float ez)
        {
            float a = ex * Grau / 2, b = ey * Grau / 2, c = ez * Grau / 2;
            return new Quaternion(0, (float)Math.Sin(b), 0, (float)Math.Cos(b))
                * new Quaternion((float)Math.Sin(a), 0, 0, (float)Math.Cos(a))
                * new Quaternion(0, 0, (float)Math.Sin(c), (float)Math.Cos(c));
        }

        public Vector3 eulerAngles
        {
            get
            {
                float sx = Math.Clamp(2 * (w * x - y * z), -1, 1);
                return new Vector3(Grau360((float)Math.Asin(sx)),
                    Grau360((float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                    Grau360((float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
            }
            set { this = Euler(value.x, value.y, value.z); }
        }

        static float Grau360(float rad) => ((rad / Grau) % 360 + 360) % 360;

        // Faces along forward with the world up; a zero vector gives identity.
        public static Quaternion LookRotation(Vector3 f) =>
            Euler((float)Math.Atan2(-f.y, Math.Sqrt(f.x * f.x + f.z * f.z)) / Grau, (float)Math.Atan2(f.x, f.z) / Grau, 0);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Plane
    {
        Vector3 normal;
        float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }

        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, normal);
            enter = Math.Abs(vdot) < 1e-6f ? 0 : (-Vector3.Dot(ray.origin, normal) - distance) / vdot;
            return enter > 0;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => $"({x:0.##},{y:0.##},{width:0.##},{height:0.##})";
    }

    // Holds the translation, rotation and scale it is built from.
    public struct Matrix4x4
    {
        /// <summary>
        /// Unity's Matrix4x4 keeps sixteen elements; this one keeps only the parts given to TRS,
        /// and only GUI's reverse mapping reads them.
        /// </summary>
        Vector3 t, s;
        Quaternion r;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { t = pos, r = q, s = s };

        // Takes a point back through the matrix: the inverse scale of the inverse rotation.
        internal Vector3 Inverse(Vector3 p)
        {
            var v = new Quaternion(-r.x, -r.y, -r.z, r.w) * (p - t);
            return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
        }
    }
}
