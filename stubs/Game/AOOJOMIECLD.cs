// Stand-in for the game's model data: model, materials, scale, pixel height, material mode and bundle.
using LLHandlers;

public class AOOJOMIECLD
{
    public string model;
    private string[] materials;
    public float OGMOEKPOBBP;
    public int AFPIBJADFLD;
    public FKBHNEMDBMK mode;
    public Bundle EDKLFODCINA;

    public string[] KGFMPDNFIEC() => materials;

    public static AOOJOMIECLD EGOPOAJDFAJ(string model, string[] materials, float scale, int pxHeight, FKBHNEMDBMK mode)
    {
        return new AOOJOMIECLD { model = model, materials = materials, OGMOEKPOBBP = scale, AFPIBJADFLD = pxHeight, mode = mode };
    }

    public static AOOJOMIECLD HCFBCKBLLAH(Character character, string model, string[] materials, float scale, int pxHeight, FKBHNEMDBMK mode)
    {
        return EGOPOAJDFAJ(model, materials, scale, pxHeight, mode);
    }

    public static AOOJOMIECLD HCFBCKBLLAH(DLC dlc, string model, string[] materials, float scale, int pxHeight, FKBHNEMDBMK mode)
    {
        AOOJOMIECLD data = EGOPOAJDFAJ(model, materials, scale, pxHeight, mode);
        data.EDKLFODCINA = new Bundle(dlc);
        return data;
    }
}
