// Stand-in for the game's lookup of an entry's DLC in the character model table.
public static class EPCDKLCABNC
{
    public static DLC LEMKFOAAMKA(Character character, CharacterVariant variant)
    {
        JPLELOFJOOH.NCBHPNHFLAJ entry = JPLELOFJOOH.Find(character, variant);
        return entry == null ? DLC.NONE : entry.dlc;
    }
}
