/*
 * Holds one stone as its item id, level and flat slot index, and splits that index into equipment
 * part and hole only when read. SetStoneData replaces all three values at once, so the constructor
 * and later updates share one path.
 */
namespace Games.Item
{
    /// <summary>
    /// 装备上一个套装镶嵌孔里的石头。每个部位两个孔，孔位序号为 部位 * 2 + 孔号。
    /// </summary>
    public class EquipSetStone
    {
        /// <summary>
        /// 每个部位的孔数
        /// </summary>
        public const int HOLE_COUNT = 2;

        private int m_nId;
        private int m_nLevel;
        /// <summary>
        /// Stored flat; HoleIndex and EquipComponent derive from it on every read rather than being
        /// kept apart.
        /// </summary>
        private int m_nSlotIndex;

        public EquipSetStone(int nId, int nLevel, int nSlotIndex)
        {
            SetStoneData(nId, nLevel, nSlotIndex);
        }

        public void SetStoneData(int nId, int nLevel, int nSlotIndex)
        {
            m_nId = nId;
            m_nLevel = nLevel;
            m_nSlotIndex = nSlotIndex;
        }

        /// <summary>
        /// 石头的物品 id，0 表示空孔
        /// </summary>
        public int Id
        {
            get { return m_nId; }
        }

        public int Level
        {
            get { return m_nLevel; }
        }

        /// <summary>
        /// 部位内的孔号（0 或 1）
        /// </summary>
        public int HoleIndex
        {
            // Slot 5 gives hole 5 % 2 = 1.
            get { return m_nSlotIndex % HOLE_COUNT; }
        }

        /// <summary>
        /// 所在的装备部位
        /// </summary>
        public int EquipComponent
        {
            // Slot 5 gives part 5 / 2 = 2, so slots 4 and 5 both belong to part 2.
            get { return m_nSlotIndex / HOLE_COUNT; }
        }
    }
}
