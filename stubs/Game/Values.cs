// Stand-in for the game's sprite size, its number type and a component of its own.
using UnityEngine;

public struct JKMAAHELEMF
{
    public int width, height;

    public JKMAAHELEMF(int width, int height)
    {
        this.width = width;
        this.height = height;
    }
}

public struct HHBCPNCDNDH
{
    public int value;

    public static HHBCPNCDNDH NKKIFJJEPOL(int value) => new HHBCPNCDNDH { value = value };
}

public class FNDGCLEDHAD : MonoBehaviour
{
}
