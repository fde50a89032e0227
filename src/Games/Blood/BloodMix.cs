namespace Games.Blood
{
    /// <summary>
    /// 已激活的一个混沌（血脉融合）节点：表 Tab_BloodMix 的 id 和它的等级
    /// </summary>
    public class BloodMix
    {
        public int Id;
        public int Level;

        public BloodMix(int nId, int nLevel)
        {
            Id = nId;
            Level = nLevel;
        }
    }
}
