namespace Garrevex
{
    public enum ETreasureType
    {
        ChaoFan = 0,
        HuaShen = 1,
        ChaoFanNew = 2,
        HuaShenNew = 3,
    }
}
