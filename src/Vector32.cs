/// <summary>
/// A mutable three-float vector with componentwise addition and subtraction and scaling by a float;
/// each operator builds a new instance and leaves both operands unchanged, and the empty
/// constructor gives zero.
/// </summary>
public class Vector32
{
    public float X;
    public float Y;
    public float Z;

    public Vector32()
    {
    }

    public Vector32(float x, float y, float z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public static Vector32 operator +(Vector32 a, Vector32 b)
    {
        return new Vector32(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    }

    public static Vector32 operator -(Vector32 a, Vector32 b)
    {
        return new Vector32(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }

    public static Vector32 operator *(Vector32 a, float s)
    {
        return new Vector32(a.X * s, a.Y * s, a.Z * s);
    }
}
