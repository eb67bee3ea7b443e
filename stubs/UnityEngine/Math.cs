// Stand-in for UnityEngine's Vector2, Vector3, Quaternion (angles kept as given) and Mathf.
using System;
using System.Globalization;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x, y;

    public Vector2 (float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
    public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
  }

  public struct Vector3
  {
    public float x, y, z;

    public Vector3 (float x, float y, float z = 0)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

    public override string ToString ()
    {
      return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }
  }

  public struct Quaternion
  {
    public Vector3 eulerAngles { get; private set; }

    public static Quaternion Euler (float x, float y, float z)
    {
      // The angles are kept as given, unlike Unity, which returns eulerAngles normalised to 0 to
      // 360.
      return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
    }
  }

  public static class Mathf
  {
    /// <summary>Clamps t to 0..1 and eases in and out between from and to.</summary>
    public static float SmoothStep (float from, float to, float t)
    {
      t = Math.Clamp (t, 0f, 1f);
      t = -2f * t * t * t + 3f * t * t;
      return to * t + from * (1f - t);
    }
  }
}
