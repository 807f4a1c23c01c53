// Stand-in for the game's player: its character, its variant and the match's players.
using System;
using System.Collections.Generic;

public class ALDOKEMAOMB
{
    public static readonly List<ALDOKEMAOMB> players = new List<ALDOKEMAOMB>();

    private readonly Character character;
    public CharacterVariant AIINAIDBHJI;

    public ALDOKEMAOMB(Character character, CharacterVariant variant)
    {
        this.character = character;
        AIINAIDBHJI = variant;
    }

    public Character JPMBNEEFOJH() => character;

    public static void ICOCPAFKCCE(Action<ALDOKEMAOMB> action)
    {
        players.ForEach(action);
    }
}
