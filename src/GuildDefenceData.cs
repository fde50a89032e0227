/// <summary>
/// 帮会守卫数据: the guild defence fight as the defence state message reports it (wave state, kills,
/// experience gained, the next special wave), shown by the guild defence battle board. Cleared when
/// the player changes scene.
/// </summary>
public class GuildDefenceData
{
    // 0 while waiting for the first wave, else the wave number.
    public int State;
    public int KillCount;
    public long AddExp;
    public long AddHuaShenExp;
    // End time of the special wave warning; negative when none is coming.
    public long SpecialNextTime = -1;
    public bool IsCheckBegin;

    public void OnEnd()
    {
        State = 0;
        KillCount = 0;
        AddExp = 0;
        AddHuaShenExp = 0;
        SpecialNextTime = -1;
        IsCheckBegin = false;
    }
}
