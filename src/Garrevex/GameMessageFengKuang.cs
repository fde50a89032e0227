namespace Garrevex
{
    /// <summary>
    /// Wire id of GC_ServerConfig, used as [Message(GameMessageFengKuang.GC_ServerConfig)]; it takes
    /// the one free id 613 between CG_ChangeSceneMirror (612) and GC_ActivityTime (614).
    /// </summary>
    public static class GameMessageFengKuang
    {
        public const ushort GC_ServerConfig = 613;
    }
}
