// Stand-in for the game's ball: its candy ball visuals and their hat transforms.
using System.Collections.Generic;
using UnityEngine;

namespace GameplayEntities;

public class BallEntity : VisualEntity
{
    public List<string> candyballs = new List<string>();
    public Transform[] hatTf;

    public void AddExtraBallVisuals(float shock_scale)
    {
    }
}
