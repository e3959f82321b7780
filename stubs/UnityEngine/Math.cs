// Stand-in for Unity: vectors, z-only quaternions, colours, Mathf, Random and Time.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up { get { return new Vector2(0, 1); } }
        public static Vector2 right { get { return new Vector2(1, 0); } }
        public static Vector2 left { get { return new Vector2(-1, 0); } }
        public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion Euler(float x, float y, float z)
        {
            double half = z * Math.PI / 360;
            return new Quaternion { z = (float)Math.Sin(half), w = (float)Math.Cos(half) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public override string ToString() { return "#" + hex(r) + hex(g) + hex(b) + hex(a); }
        static string hex(float v) { return ((int)Math.Round(v * 255)).ToString("X2"); }
    }

    public static class ColorUtility
    {
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0, 0, 0, 1);
            string s = htmlString.TrimStart('#');
            if (s.Length != 6 && s.Length != 8) return false;
            if (!uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v)) return false;
            if (s.Length == 6) v = (v << 8) | 0xFF;
            color = new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }

    public static class Mathf
    {
        // Half rounds to even, as Unity's does.
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }

        public static float SmoothStep(float from, float to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            t = -2f * t * t * t + 3f * t * t;
            return to * t + from * (1f - t);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }

        // The max is excluded.
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

        // The max is included.
        public static float Range(float min, float max) { return min + (max - min) * (float)(random.Next(0, 1000001) / 1000000.0); }
    }

    public static class Time
    {
        public static float time;
        public static float timeScale = 1;
        public static float deltaTime { get { return Engine.step * timeScale; } }
    }
}
