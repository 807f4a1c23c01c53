// Stand-in for the Unity engine's Vector3, Quaternion and Color32 values.
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 one => new Vector3(1f, 1f, 1f);

    public static Vector3 left => new Vector3(-1f, 0f, 0f);

    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;

    /// <summary>
    /// Keeps the angles as given; Unity builds a rotation and derives eulerAngles from it.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
}

public struct Color32
{
    public byte r, g, b, a;

    public Color32(byte r, byte g, byte b, byte a)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }
}
