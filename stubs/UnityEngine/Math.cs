// Engine stand-in: vectors, rotations, rays and random numbers; the rotation maths is System.Numerics'.
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal Num.Vector3 V => new Num.Vector3(x, y, z);

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => V.Length();
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.V + b.V);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.V - b.V);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.V);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.V * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.V / d);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.V * b.V);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		internal Quaternion(Num.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		Num.Quaternion Q => new Num.Quaternion(x, y, z, w);
		const float Deg = (float)System.Math.PI / 180;

		public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);
		// Unity's order: z, then x, then y.
		public static Quaternion Euler(Vector3 e) => new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(e.y * Deg, e.x * Deg, e.z * Deg));
		public static Quaternion Inverse(Quaternion q) => new Quaternion(Num.Quaternion.Inverse(q.Q));
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Num.Quaternion.Slerp(a.Q, b.Q, System.Math.Clamp(t, 0, 1)));
		// The rotation that turns the z axis to forward, keeping y up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude < 1e-5f) return identity;
			Num.Vector3 z = Num.Vector3.Normalize(forward.V), x = Num.Vector3.Cross(Num.Vector3.UnitY, z);
			x = x.LengthSquared() < 1e-10f ? Num.Vector3.UnitX : Num.Vector3.Normalize(x);
			Num.Vector3 y = Num.Vector3.Cross(z, x);
			return new Quaternion(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Q * b.Q);
		public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(Num.Vector3.Transform(v.V, q.Q));
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
