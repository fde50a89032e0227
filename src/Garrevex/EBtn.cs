/*
 * Button ids 0 to 4; BtnHuangHua and BtnHuanHua1 are separate values, 3 and 4.
 */
namespace Garrevex
{
    public enum EBtn
    {
        Btn_SkillIcon = 0,
        Btn_JiHuo = 1,
        Btn_LevelUp = 2,
        BtnHuangHua = 3,
        BtnHuanHua1 = 4,
    }
}
