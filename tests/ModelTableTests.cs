/*
 * Runs the table method, restores the saved starting table at once, and checks the table the
 * method produced. Each character's 5 starting entries must grow to 22: eleven Alt entries and a
 * Naked entry after Default, a Special05 copy of Default, and a Special06 or Special07 copy after
 * each starting special.
 */
using Xunit;
using Entry = JPLELOFJOOH.NCBHPNHFLAJ;

namespace tests;

[Collection("plug-in")]
public class ModelTableTests
{
    [Fact]
    public void MHOHIACFLOHAddsAltNakedAndSpecialEntries()
    {
        Entry[] start = JPLELOFJOOH.LKIFMPEFNGB;
        new JPLELOFJOOH().MHOHIACFLOH();
        Entry[] table = JPLELOFJOOH.LKIFMPEFNGB;
        // The starting table is restored before any assertion, so other tests that look up entries
        // in this static table see it even if an assertion here fails.
        JPLELOFJOOH.LKIFMPEFNGB = start;

        // The starting table holds 5 entries for each of 6 characters, so its 30 entries must
        // become 6 × 22 = 132.
        Assert.Equal(start.Length / 5 * 22, table.Length);
        Assert.Same(start[0], table[0]);
        for (int i = 1; i <= 11; i++)
        {
            Assert.Equal((Character.Candy, (CharacterVariant)i, "candy", DLC.NONE), (table[i].LALEEFJMMLH, table[i].AIINAIDBHJI, table[i].BADNNNCEKEF, table[i].dlc));
            // Material names count from zero: Alt01 gets candyMat_Alt00 and Alt11 gets
            // candyMat_Alt10, while the outline material stays the same.
            Assert.Equal(new[] { "candyMat_Alt" + (i - 1).ToString("00"), "candyOutlineMat" }, table[i].MJJFEAGJICG);
        }
        // Naked uses material mode 3 and a single overlay material.
        Assert.Equal((CharacterVariant.Naked, 3), (table[12].AIINAIDBHJI, (int)table[12].MIGKFLKFCIJ));
        Assert.Equal(new[] { "ScreenSpaceNoiseOverlayMat" }, table[12].MJJFEAGJICG);
        AssertCopy(start[0], CharacterVariant.Special05, table[13]);
        Assert.Same(start[1], table[14]);
        AssertCopy(start[1], CharacterVariant.Special06, table[15]);
        AssertCopy(start[2], CharacterVariant.Special06, table[17]);
        AssertCopy(start[3], CharacterVariant.Special07, table[19]);
        AssertCopy(start[4], CharacterVariant.Special07, table[21]);
        // A copy keeps its source's DLC, and Candy Special04 is a Lair entry.
        Assert.Equal(DLC.Lair, table[21].dlc);
    }

    private static void AssertCopy(Entry entry, CharacterVariant variant, Entry copy)
    {
        Assert.Equal((entry.LALEEFJMMLH, variant, entry.BADNNNCEKEF, entry.MJJFEAGJICG, entry.MIGKFLKFCIJ, entry.dlc),
            (copy.LALEEFJMMLH, copy.AIINAIDBHJI, copy.BADNNNCEKEF, copy.MJJFEAGJICG, copy.MIGKFLKFCIJ, copy.dlc));
    }
}
