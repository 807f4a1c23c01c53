// Stand-in for the game's asset bundles, named by DLC or by bundle type.
namespace LLHandlers;

public enum BundleType
{
    BallEntityVisuals
}

public class Bundle
{
    public readonly string name;

    public Bundle(DLC dlc)
    {
        name = dlc.ToString();
    }

    public Bundle(BundleType type)
    {
        name = type.ToString();
    }
}
