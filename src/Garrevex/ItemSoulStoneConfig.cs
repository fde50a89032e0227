namespace Garrevex
{
    /// <summary>
    /// Soul stone settings: the Type column of the soul stone table, which also picks the tab of
    /// the soul stone panel (pets, star souls, ShengYuan).
    /// </summary>
    public class ItemSoulStoneConfig
    {
        public enum TabType
        {
            Pet = 1,
            StarSoul = 2,
            ShengYuan = 3,
        }
    }
}
