/*
 * Parses one tab-separated row of at least 19 columns into a slot count, two parallel slot lists,
 * two VIP levels and a five-entry list. When DataProvider.IsDelayLoad is false, Load parses every
 * column immediately. When it is true, Load parses only the Id from column 0 and stores the row.
 * Every other getter checks mIsInit and, on first use, calls Init, which parses columns 1 to 18
 * from the stored row and then drops it. Both paths fill the fields from the same column
 * positions.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondSet : IDataUnit
    {
        private int m_Id;
        private int m_SlotNum;
        /// <summary>
        /// Filled from columns 2, 4, 6, 8 and 11, so it ends with five entries; entry i lines up by
        /// index with entry i of m_UnlockGodWordLevelList.
        /// </summary>
        private List<int> m_SlotTypeList = new List<int>();
        /// <summary>
        /// Filled from columns 3, 5, 7, 9 and 12; column 10 sits between them and goes to
        /// m_UnlockGodVIPLevel, so the fifth pair is read from columns 11 and 12.
        /// </summary>
        private List<int> m_UnlockGodWordLevelList = new List<int>();
        private int m_UnlockGodVIPLevel;
        private int m_UnlockGodVIP7Level;
        /// <summary>
        /// Five entries from columns 14 to 18, in column order.
        /// </summary>
        private List<int> m_ShenZhuangUnLockLevelList = new List<int>();
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int SlotNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SlotNum;
            }
            set { m_SlotNum = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by a caller are seen by every later
        /// reader.
        /// </summary>
        public List<int> SlotTypeList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SlotTypeList;
            }
            set { m_SlotTypeList = value; }
        }

        public List<int> UnlockGodWordLevelList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockGodWordLevelList;
            }
            set { m_UnlockGodWordLevelList = value; }
        }

        public int UnlockGodVIPLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockGodVIPLevel;
            }
            set { m_UnlockGodVIPLevel = value; }
        }

        public int UnlockGodVIP7Level
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockGodVIP7Level;
            }
            set { m_UnlockGodVIP7Level = value; }
        }

        public List<int> ShenZhuangUnLockLevelList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShenZhuangUnLockLevelList;
            }
            set { m_ShenZhuangUnLockLevelList = value; }
        }

        public void Load(string dataRow)
        {
            if (!DataProvider.IsDelayLoad)
            {
                var strArrays = dataRow.Split('\t');
                m_Id = int.Parse(strArrays[0]);
                SlotNum = int.Parse(strArrays[1]);
                // Items are appended and never cleared, so the lists start empty and one load adds
                // five entries to each slot list; a second eager Load on the same instance would
                // leave ten.
                m_SlotTypeList.Add(int.Parse(strArrays[2]));
                m_UnlockGodWordLevelList.Add(int.Parse(strArrays[3]));
                m_SlotTypeList.Add(int.Parse(strArrays[4]));
                m_UnlockGodWordLevelList.Add(int.Parse(strArrays[5]));
                m_SlotTypeList.Add(int.Parse(strArrays[6]));
                m_UnlockGodWordLevelList.Add(int.Parse(strArrays[7]));
                m_SlotTypeList.Add(int.Parse(strArrays[8]));
                m_UnlockGodWordLevelList.Add(int.Parse(strArrays[9]));
                UnlockGodVIPLevel = int.Parse(strArrays[10]);
                // Column 10 is skipped here because it was just read as UnlockGodVIPLevel; the
                // fifth slot type comes from column 11.
                m_SlotTypeList.Add(int.Parse(strArrays[11]));
                m_UnlockGodWordLevelList.Add(int.Parse(strArrays[12]));
                UnlockGodVIP7Level = int.Parse(strArrays[13]);
                m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[14]));
                m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[15]));
                m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[16]));
                m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[17]));
                m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[18]));
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            // Only column 0 is parsed now, so Id is readable without Init, and the other 18
            // columns wait in dataRow.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Reads the same column indexes as Load but skips column 0, because Id was already set
            // when the row was stored.
            var strArrays = dataRow.Split('\t');
            SlotNum = int.Parse(strArrays[1]);
            m_SlotTypeList.Add(int.Parse(strArrays[2]));
            m_UnlockGodWordLevelList.Add(int.Parse(strArrays[3]));
            m_SlotTypeList.Add(int.Parse(strArrays[4]));
            m_UnlockGodWordLevelList.Add(int.Parse(strArrays[5]));
            m_SlotTypeList.Add(int.Parse(strArrays[6]));
            m_UnlockGodWordLevelList.Add(int.Parse(strArrays[7]));
            m_SlotTypeList.Add(int.Parse(strArrays[8]));
            m_UnlockGodWordLevelList.Add(int.Parse(strArrays[9]));
            UnlockGodVIPLevel = int.Parse(strArrays[10]);
            m_SlotTypeList.Add(int.Parse(strArrays[11]));
            m_UnlockGodWordLevelList.Add(int.Parse(strArrays[12]));
            UnlockGodVIP7Level = int.Parse(strArrays[13]);
            m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[14]));
            m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[15]));
            m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[16]));
            m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[17]));
            m_ShenZhuangUnLockLevelList.Add(int.Parse(strArrays[18]));
            mIsInit = true;
            // The row is dropped because mIsInit is now true and no getter will read it again.
            dataRow = string.Empty;
        }
    }
}
