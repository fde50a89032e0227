namespace Garrevex
{
    public enum FunctionOpenType
    {
        FunctionOpenType_Act_TianCiHongFu = 0,
        Destiny = 1,
        MingYuan = 2,
        SkillYupei = 3,
        // The shen-tong plan tabs take the flags from here on, one a tab.
        ShenTongSkillSecondPage = 4,
    }
}
