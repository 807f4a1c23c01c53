// Stand-in for the game's visual: a sprite or a model shown under an entity, with its render state.
using UnityEngine;

namespace GameplayEntities;

public enum Layer
{
    Foreground
}

public enum FlipMode
{
    None,
    FlipVertical
}

public class Visual
{
    public GameObject gameObject;
    public FlipMode flipMode;
    public Renderer mainRenderer;
    public Renderer secondaryRenderer;
    public Vector3 scale = Vector3.one;
    public int renderQueue;
    public string sprite;
    public Color32 color;
    public AOOJOMIECLD model;
    public string anim;

    public void SetScale(Vector3 scale)
    {
        this.scale = scale;
    }

    public void SetAllMaterialsRenderQueue(int renderQueue)
    {
        this.renderQueue = renderQueue;
    }
}
