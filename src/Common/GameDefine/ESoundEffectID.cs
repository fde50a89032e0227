namespace Games.GlobeDefine
{
    /// <summary>
    /// Sound ids of the PiaoMiao boss page's buttons, as its twin YiLuoZhanJingUILogic plays them:
    /// the help button 22003, the go button 22021.
    /// </summary>
    public enum ESoundEffectID
    {
        ButtonClick = 22003,
        AcceptMission = 22021,
    }
}
