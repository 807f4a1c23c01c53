// Stand-in for the game's entity that shows visuals by name.
using System.Collections.Generic;
using UnityEngine;

namespace GameplayEntities;

public class VisualEntity : MonoBehaviour
{
    public float standardScale = 1f;
    public readonly Dictionary<string, Visual> visuals = new Dictionary<string, Visual>();
    public readonly Dictionary<string, List<int>> spriteAnims = new Dictionary<string, List<int>>();

    public void SetVisualSprite(string visualName, string sprite, bool flag1, bool flag2, JKMAAHELEMF size, JKMAAHELEMF offset, float value1, bool flag3, float value2, Layer layer, Color32 color)
    {
        Visual visual = AddVisual(visualName);
        visual.sprite = sprite;
        visual.color = color;
    }

    public void SetVisualModel(string visualName, AOOJOMIECLD data, bool flag1, bool flag2)
    {
        Visual visual = AddVisual(visualName);
        visual.model = data;
        Skeletons.Build(visual.gameObject.transform, data.model);
    }

    private Visual AddVisual(string visualName)
    {
        Visual visual = new Visual { gameObject = new GameObject(visualName) };
        visual.gameObject.transform.parent = gameObject.transform;
        visual.mainRenderer = visual.gameObject.AddComponent<Renderer>();
        visuals[visualName] = visual;
        return visual;
    }

    public Visual GetVisual(string visualName)
    {
        visuals.TryGetValue(visualName, out Visual visual);
        return visual;
    }

    public void AddSpriteAnim(string anim, List<int> frames, HHBCPNCDNDH fps, bool flag1, bool flag2)
    {
        spriteAnims[anim] = frames;
    }

    public void PlayAnim(string anim, string visualName)
    {
        GetVisual(visualName).anim = anim;
    }

    public void SetScale(float scale, string visualName)
    {
        GetVisual(visualName).SetScale(Vector3.one * scale);
    }
}
