// Stand-in for the game's player model: the shown player, its main model and the bones it holds.
using System.Collections.Generic;
using UnityEngine;

namespace GameplayEntities;

public class PlayerModel : VisualEntity
{
    public ALDOKEMAOMB player;
    public Character character;
    public CharacterVariant variant;
    public Transform throwingHand;
    public Transform headTf;
    public List<Renderer> skinRenderers = new List<Renderer>();

    public virtual void SetEntityVisuals()
    {
        SetVisualModel("main", JPLELOFJOOH.NEBGBODHHCG(character, variant), false, true);
        AddBaseVisuals();
    }

    public void AddBaseVisuals()
    {
        skinRenderers.AddRange(GetVisual("main").gameObject.GetComponentsInChildren<Renderer>());
    }
}
