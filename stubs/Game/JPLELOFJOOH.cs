// Stand-in for the game's character model table, holding placeholder entries.
using System;
using System.Collections.Generic;
using System.Linq;

public class JPLELOFJOOH
{
    public class NCBHPNHFLAJ
    {
        public Character LALEEFJMMLH;
        public CharacterVariant AIINAIDBHJI;
        public string BADNNNCEKEF;
        public string[] MJJFEAGJICG;
        public FKBHNEMDBMK MIGKFLKFCIJ;
        public DLC dlc;

        public NCBHPNHFLAJ(Character character, CharacterVariant variant, string model, string[] materials, FKBHNEMDBMK mode, DLC dlc)
        {
            LALEEFJMMLH = character;
            AIINAIDBHJI = variant;
            BADNNNCEKEF = model;
            MJJFEAGJICG = materials;
            MIGKFLKFCIJ = mode;
            this.dlc = dlc;
        }

        public NCBHPNHFLAJ(Character character, CharacterVariant variant, string model, string material, FKBHNEMDBMK mode)
            : this(character, variant, model, new string[] { material }, mode, DLC.NONE)
        {
        }
    }

    public static NCBHPNHFLAJ[] LKIFMPEFNGB = StartingTable().ToArray();

    private static IEnumerable<NCBHPNHFLAJ> StartingTable()
    {
        foreach (Character character in Enum.GetValues(typeof(Character)))
        {
            string model = character.ToString().ToLower();
            yield return new NCBHPNHFLAJ(character, CharacterVariant.Default, model, new string[] { model + "Mat", model + "OutlineMat" }, 0, DLC.NONE);
            for (CharacterVariant cv = CharacterVariant.Special01; cv <= CharacterVariant.Special04; cv++)
                yield return new NCBHPNHFLAJ(character, cv, model, new string[] { model + "Mat" + cv, model + "OutlineMat" + cv }, 0, StartingDLC(character, cv));
        }
    }

    private static DLC StartingDLC(Character character, CharacterVariant variant)
    {
        if (variant < CharacterVariant.Special03)
            return DLC.NONE;
        if (character == Character.Candy)
            return DLC.Lair;
        if (character == Character.Cop)
            return DLC.Lucha;
        if (character == Character.Graf)
            return DLC.HitNRun;
        return DLC.NONE;
    }

    public void MHOHIACFLOH()
    {
    }

    public static void HIDKOLCMMGJ(List<NCBHPNHFLAJ> list, NCBHPNHFLAJ entry, CharacterVariant variant)
    {
        list.Add(new NCBHPNHFLAJ(entry.LALEEFJMMLH, variant, entry.BADNNNCEKEF, entry.MJJFEAGJICG, entry.MIGKFLKFCIJ, entry.dlc));
    }

    public static NCBHPNHFLAJ Find(Character character, CharacterVariant variant)
    {
        return LKIFMPEFNGB.FirstOrDefault(entry => entry.LALEEFJMMLH == character && entry.AIINAIDBHJI == variant);
    }

    public static AOOJOMIECLD NEBGBODHHCG(Character character, CharacterVariant variant)
    {
        NCBHPNHFLAJ entry = Find(character, variant) ?? Find(character, CharacterVariant.Default);
        if (entry.dlc != DLC.NONE)
            return AOOJOMIECLD.HCFBCKBLLAH(entry.dlc, entry.BADNNNCEKEF, entry.MJJFEAGJICG, 1f, 40, entry.MIGKFLKFCIJ);
        return AOOJOMIECLD.HCFBCKBLLAH(character, entry.BADNNNCEKEF, entry.MJJFEAGJICG, 1f, 40, entry.MIGKFLKFCIJ);
    }
}
