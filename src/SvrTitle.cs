/// <summary>
/// The title art of one server in the server list, as the hotfix config (JSON read by LitJson)
/// gives it: where the art comes from (Type), its path or atlas (Pargma1), its sprite name or frame
/// prefix (Pargma2), and its size and local position on the server item.
/// </summary>
public class SvrTitle
{
    public const int TypeCDNTex = 1;    // cdn贴图: Pargma1 is the texture's url
    public const int TypePkgTex = 2;    // 安装包贴图: Pargma1 is the texture's path in the package
    public const int TypeAtlas = 3;     // 图集: Pargma1 is the atlas, Pargma2 the sprite
    public const int TypeAtlasAni = 4;  // 动图集: Pargma1 is the atlas, Pargma2 the frame prefix

    public int Type;
    public string Pargma1;
    public string Pargma2;
    public int Width;
    public int Height;
    public int X;
    public int Y;
    public int Z;

    public bool IsCDNTex()
    {
        return Type == TypeCDNTex;
    }

    public bool IsPkgTex()
    {
        return Type == TypePkgTex;
    }

    public bool IsAtlas()
    {
        return Type == TypeAtlas;
    }

    public bool IsAtlasAni()
    {
        return Type == TypeAtlasAni;
    }
}
