/*
 * Holds one row of a tab-separated data table of 24 columns. These are ID; text Name and Icon;
 * integer ExpType, Exp, Quality, Component and Stage; five attribute id and value pairs;
 * PassiveSkill; text Tips; SellPrice, GetPathID and SystemRemind; and text DropModle. Load parses
 * every column at once, or, when DataProvider.IsDelayLoad is set, keeps the raw line and parses
 * only the ID. In the delayed case the first get of any property except ID calls Init. Init parses
 * the kept line with the same column positions, sets mIsInit and drops the line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaEquip),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaEquip : IDataUnit
    {
        /// <summary>
        /// 战甲赛修指队装备表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 战甲赛修指队装备表-Name
        /// </summary>
        private string m_Name;

        /// <summary>
        /// 战甲赛修指队装备表-Icon
        /// </summary>
        private string m_Icon;

        /// <summary>
        /// 战甲赛修指队装备表-ExpType
        /// </summary>
        private int m_ExpType;

        /// <summary>
        /// 战甲赛修指队装备表-Exp
        /// </summary>
        private int m_Exp;

        /// <summary>
        /// 战甲赛修指队装备表-Quality
        /// </summary>
        private int m_Quality;

        /// <summary>
        /// 战甲赛修指队装备表-Component
        /// </summary>
        private int m_Component;

        /// <summary>
        /// 战甲赛修指队装备表-Stage
        /// </summary>
        private int m_Stage;

        /// <summary>
        /// 战甲赛修指队装备表-AttrIdList
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        /// <summary>
        /// 战甲赛修指队装备表-AttrValueList
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();

        /// <summary>
        /// 战甲赛修指队装备表-PassiveSkill
        /// </summary>
        private int m_PassiveSkill;

        /// <summary>
        /// 战甲赛修指队装备表-Tips
        /// </summary>
        private string m_Tips;

        /// <summary>
        /// 战甲赛修指队装备表-SellPrice
        /// </summary>
        private int m_SellPrice;

        /// <summary>
        /// 战甲赛修指队装备表-GetPathID
        /// </summary>
        private int m_GetPathID;

        /// <summary>
        /// 战甲赛修指队装备表-SystemRemind
        /// </summary>
        private int m_SystemRemind;

        /// <summary>
        /// 战甲赛修指队装备表-DropModle
        /// </summary>
        private string m_DropModle;

        /// <summary>
        /// False while a delayed row is still unparsed. It is set by the non-delayed Load and by
        /// Init, and checked by every getter except ID.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Holds the raw line only between a delayed Load and the first Init call.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 战甲赛修指队装备表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            // Returns without calling Init, since Load parses the ID in both modes.
            get { return m_ID; }
        }

        /// <summary>
        /// Name
        /// 战甲赛修指队装备表-Name
        /// </summary>
        public string Name
        {
            set { m_Name = value; }

            get
            {
                // The first read of a delayed row goes through Init, which fills all 23 non-ID
                // columns at once, not only Name.
                if (!mIsInit)
                {
                    Init();
                }

                // Text columns are stored exactly as split, with no trimming, so an empty column
                // gives an empty string.
                return m_Name;
            }
        }

        /// <summary>
        /// Icon
        /// 战甲赛修指队装备表-Icon
        /// </summary>
        public string Icon
        {
            set { m_Icon = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Icon;
            }
        }

        /// <summary>
        /// ExpType
        /// 战甲赛修指队装备表-ExpType
        /// </summary>
        public int ExpType
        {
            set { m_ExpType = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ExpType;
            }
        }

        /// <summary>
        /// Exp
        /// 战甲赛修指队装备表-Exp
        /// </summary>
        public int Exp
        {
            set { m_Exp = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Exp;
            }
        }

        /// <summary>
        /// Quality
        /// 战甲赛修指队装备表-Quality
        /// </summary>
        public int Quality
        {
            set { m_Quality = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Quality;
            }
        }

        /// <summary>
        /// Component
        /// 战甲赛修指队装备表-Component
        /// </summary>
        public int Component
        {
            set { m_Component = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Component;
            }
        }

        /// <summary>
        /// Stage
        /// 战甲赛修指队装备表-Stage
        /// </summary>
        public int Stage
        {
            set { m_Stage = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Stage;
            }
        }

        /// <summary>
        /// AttrIdList
        /// 战甲赛修指队装备表-AttrIdList
        /// </summary>
        public List<int> AttrIdList
        {
            set { m_AttrIdList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the list object itself, so caller edits persist in this row. Entry i
                // here was parsed together with entry i of AttrValueList.
                return m_AttrIdList;
            }
        }

        /// <summary>
        /// AttrValueList
        /// 战甲赛修指队装备表-AttrValueList
        /// </summary>
        public List<int> AttrValueList
        {
            set { m_AttrValueList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueList;
            }
        }

        /// <summary>
        /// PassiveSkill
        /// 战甲赛修指队装备表-PassiveSkill
        /// </summary>
        public int PassiveSkill
        {
            set { m_PassiveSkill = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PassiveSkill;
            }
        }

        /// <summary>
        /// Tips
        /// 战甲赛修指队装备表-Tips
        /// </summary>
        public string Tips
        {
            set { m_Tips = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Tips;
            }
        }

        /// <summary>
        /// SellPrice
        /// 战甲赛修指队装备表-SellPrice
        /// </summary>
        public int SellPrice
        {
            set { m_SellPrice = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SellPrice;
            }
        }

        /// <summary>
        /// GetPathID
        /// 战甲赛修指队装备表-GetPathID
        /// </summary>
        public int GetPathID
        {
            set { m_GetPathID = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_GetPathID;
            }
        }

        /// <summary>
        /// SystemRemind
        /// 战甲赛修指队装备表-SystemRemind
        /// </summary>
        public int SystemRemind
        {
            set { m_SystemRemind = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SystemRemind;
            }
        }

        /// <summary>
        /// DropModle
        /// 战甲赛修指队装备表-DropModle
        /// </summary>
        public string DropModle
        {
            set { m_DropModle = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_DropModle;
            }
        }

        /// <summary>
        /// 把从数据表读到的数据填充实体
        /// </summary>
        /// <param name="dataRow">从数据表读的行数据</param>
        public void Load(string dataRow)
        {
            // The delayed-load flag is read on each call, so the mode at the time Load runs fixes
            // whether parsing is deferred.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // The ID is the text before the first tab, for example 7 from a line beginning
                // with 7 and a tab. With no tab, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                // mIsInit stays false, so the first non-ID getter will call Init.
                return;
            }

            string[] elementList;
            // The line needs at least 24 columns, up to DropModle at index 23. Fewer makes the
            // indexing below throw IndexOutOfRangeException, and extra columns are ignored.
            elementList = dataRow.Split('\t');
            // Int32.Parse throws FormatException for non-numeric text and OverflowException
            // outside the int range, so every numeric column must hold a plain integer.
            m_ID = Int32.Parse(elementList[0]);
                // Name and Icon are kept as text, so columns 1 and 2 are not parsed.
                m_Name = elementList[1];
                m_Icon = elementList[2];
                m_ExpType = Int32.Parse(elementList[3]);
                m_Exp = Int32.Parse(elementList[4]);
                m_Quality = Int32.Parse(elementList[5]);
                m_Component = Int32.Parse(elementList[6]);
                m_Stage = Int32.Parse(elementList[7]);
                // Columns 8 to 17 alternate between attribute id and value, so pair i takes its id
                // from column 8+2i and its value from column 9+2i. For i = 3 that is columns 14
                // and 15. Both lists hold five entries after one parse.
                m_AttrIdList.Add(Int32.Parse(elementList[8]));
                m_AttrValueList.Add(Int32.Parse(elementList[9]));
                m_AttrIdList.Add(Int32.Parse(elementList[10]));
                m_AttrValueList.Add(Int32.Parse(elementList[11]));
                m_AttrIdList.Add(Int32.Parse(elementList[12]));
                m_AttrValueList.Add(Int32.Parse(elementList[13]));
                m_AttrIdList.Add(Int32.Parse(elementList[14]));
                m_AttrValueList.Add(Int32.Parse(elementList[15]));
                m_AttrIdList.Add(Int32.Parse(elementList[16]));
                m_AttrValueList.Add(Int32.Parse(elementList[17]));
                // After the pairs, the single-value columns resume at 18, so adding or removing a
                // pair would shift every later index here and in Init.
                m_PassiveSkill = Int32.Parse(elementList[18]);
                m_Tips = elementList[19];
                m_SellPrice = Int32.Parse(elementList[20]);
                m_GetPathID = Int32.Parse(elementList[21]);
                m_SystemRemind = Int32.Parse(elementList[22]);
                m_DropModle = elementList[23];
            // The lists are appended to, not cleared, so they hold five entries each only when the
            // instance is parsed once.
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Reads ID, so getting the key never triggers Init.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Works on the line stored by a delayed Load. If Load never ran, the split yields one
            // element and reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                // Starts at column 1 because the ID came from column 0 in Load. Every index here
                // must stay equal to the one in Load's non-delayed path.
                m_Name = elementList[1];
                m_Icon = elementList[2];
                m_ExpType = Int32.Parse(elementList[3]);
                m_Exp = Int32.Parse(elementList[4]);
                m_Quality = Int32.Parse(elementList[5]);
                m_Component = Int32.Parse(elementList[6]);
                m_Stage = Int32.Parse(elementList[7]);
                // Uses the same alternating layout as Load: the id comes from column 8+2i and the
                // value from column 9+2i.
                m_AttrIdList.Add(Int32.Parse(elementList[8]));
                m_AttrValueList.Add(Int32.Parse(elementList[9]));
                m_AttrIdList.Add(Int32.Parse(elementList[10]));
                m_AttrValueList.Add(Int32.Parse(elementList[11]));
                m_AttrIdList.Add(Int32.Parse(elementList[12]));
                m_AttrValueList.Add(Int32.Parse(elementList[13]));
                m_AttrIdList.Add(Int32.Parse(elementList[14]));
                m_AttrValueList.Add(Int32.Parse(elementList[15]));
                m_AttrIdList.Add(Int32.Parse(elementList[16]));
                m_AttrValueList.Add(Int32.Parse(elementList[17]));
                m_PassiveSkill = Int32.Parse(elementList[18]);
                m_Tips = elementList[19];
                m_SellPrice = Int32.Parse(elementList[20]);
                m_GetPathID = Int32.Parse(elementList[21]);
                m_SystemRemind = Int32.Parse(elementList[22]);
                m_DropModle = elementList[23];
            mIsInit = true;
            // Drops the raw line. mIsInit is now true, so Init is not entered again.
            dataRow = string.Empty;
        }
    }
}
