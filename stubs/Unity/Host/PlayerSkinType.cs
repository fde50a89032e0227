// Stand-in for the host project's skin part kinds (PlayerSkinType) that SetSkinRenderType marks on a character's renderers.
namespace Games.GlobeDefine
{
    public enum PlayerSkinType
    {
        Body = 0,
        Hair = 1,
    }
}
