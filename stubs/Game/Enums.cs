// Stand-in for the game's character, variant, DLC and material mode enums.
public enum Character
{
    Candy,
    Skate,
    Cop,
    Graf,
    Bag,
    Boss
}

public enum CharacterVariant
{
    Default,
    Alt01,
    Alt02,
    Alt03,
    Alt04,
    Alt05,
    Alt06,
    Alt07,
    Alt08,
    Alt09,
    Alt10,
    Alt11,
    Naked,
    Special01,
    Special02,
    Special03,
    Special04,
    Special05,
    Special06,
    Special07
}

public enum DLC
{
    NONE,
    Lucha,
    Lair,
    HitNRun
}

public enum FKBHNEMDBMK
{
}
