namespace Games.GlobeDefine
{
    /// <summary>
    /// Enums of player operations.
    /// </summary>
    public static class OperateDefine_Globe
    {
        public enum ESoundEffect
        {
            UI_Click = 0,
            MissionAccept = 1,
            MissionSubmit = 2,
        }
    }
}
