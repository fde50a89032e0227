/// <summary>
/// Thirteen named constants numbered 0 through 12 in declaration order, each value used exactly
/// once.
/// </summary>
public enum SkillTipType
{
    PassiveSkill = 0,
    BoolSkillTip = 1,
    NormalSkill = 2,
    ChangeJob = 3,
    DestinySkill = 4,
    WarPetPassiveSkill = 5,
    WarPetRandomSkill = 6,
    NewSkillTips = 7,
    ShenTongSkill = 8,
    ShenWangDianFetterSkill = 9,
    ShengLingSkill = 10,
    StarSoulJiBan = 11,
    StarSoulTip = 12,
}
