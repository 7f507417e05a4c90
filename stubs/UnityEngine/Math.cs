// A plain stand-in for the Unity engine, not Unity: Vector3, Quaternion and Color, with the
// rotation maths handed on to System.Numerics.
using System;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up {
            get { return new Vector3(0f, 1f, 0f); }
        }

        public static Vector3 right {
            get { return new Vector3(1f, 0f, 0f); }
        }

        public static Vector3 forward {
            get { return new Vector3(0f, 0f, 1f); }
        }

        internal Numerics.Vector3 numeric {
            get { return new Numerics.Vector3(x, y, z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d) {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
        }
    }

    public struct Quaternion {
        private const float Radians = MathF.PI / 180f;
        private Numerics.Quaternion value;

        private Quaternion(Numerics.Quaternion value) {
            this.value = value;
        }

        public static Quaternion identity {
            get { return new Quaternion(Numerics.Quaternion.Identity); }
        }

        // Degrees turned about z, then x, then y, as in Unity.
        public Vector3 eulerAngles {
            get {
                Numerics.Quaternion q = value;
                float x = MathF.Asin(Math.Clamp(2f * (q.W * q.X - q.Y * q.Z), -1f, 1f));
                float y = MathF.Atan2(2f * (q.X * q.Z + q.W * q.Y), 1f - 2f * (q.X * q.X + q.Y * q.Y));
                float z = MathF.Atan2(2f * (q.X * q.Y + q.W * q.Z), 1f - 2f * (q.X * q.X + q.Z * q.Z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        private static float Degrees(float radians) {
            return (radians / Radians % 360f + 360f) % 360f;
        }

        public static Quaternion Euler(float x, float y, float z) {
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians));
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis) {
            return new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(Numerics.Vector3.Normalize(axis.numeric), angle * Radians));
        }

        public static Quaternion LookRotation(Vector3 forward) {
            // A zero direction normalizes to NaN here, where Unity gives the identity rotation and
            // logs a message.
            Numerics.Vector3 f = Numerics.Vector3.Normalize(forward.numeric);
            Numerics.Vector3 r = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Numerics.Vector3.UnitY, f));
            Numerics.Vector3 u = Numerics.Vector3.Cross(f, r);
            return new Quaternion(Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(
                r.X, r.Y, r.Z, 0f, u.X, u.Y, u.Z, 0f, f.X, f.Y, f.Z, 0f, 0f, 0f, 0f, 1f)));
        }

        public static Quaternion Inverse(Quaternion rotation) {
            return new Quaternion(Numerics.Quaternion.Inverse(rotation.value));
        }

        public static Quaternion operator *(Quaternion lhs, Quaternion rhs) {
            return new Quaternion(lhs.value * rhs.value);
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point) {
            Numerics.Vector3 turned = Numerics.Vector3.Transform(point.numeric, rotation.value);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white {
            get { return new Color(1f, 1f, 1f); }
        }

        public static Color yellow {
            get { return new Color(1f, 0.92f, 0.016f); }
        }

        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }
}
