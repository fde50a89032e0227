/*
 * Parses one tab-separated row of 17 columns into an ID, scalar fields, two attribute id/value
 * pairs and a few trailing values. Columns 1, 2, 12 and 13 are stored as text, and every other
 * column goes through int.Parse. Load either fills everything at once or, under
 * DataProvider.IsDelayLoad, stores the row and parses only the ID, leaving Init to fill the rest
 * when any lazy getter first runs. Init then clears the stored row. The provider class ties the
 * row type to DataInstance.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;


    public class  Tab_ShenShouEquipBase: IDataUnit
    {
        private int m_ID;
        private string m_Name;
        private string m_Icon;
        private int m_Exp;
        private int m_DoubleCost;
        private int m_Quality;
        private int m_Component;
        private int m_StarCount;
        /// <summary>
        /// All getters except ID share this flag, so reading any one property parses all of them.
        /// </summary>
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public string Name{ get{if (!mIsInit) Init(); return m_Name;} set { m_Name=value;} }
        public string Icon{ get{if (!mIsInit) Init(); return m_Icon;} set { m_Icon=value;} }
        public int Exp{ get{if (!mIsInit) Init(); return m_Exp;} set { m_Exp=value;} }
        public int DoubleCost{ get{if (!mIsInit) Init(); return m_DoubleCost;} set { m_DoubleCost=value;} }
        public int Quality{ get{if (!mIsInit) Init(); return m_Quality;} set { m_Quality=value;} }
        public int Component{ get{if (!mIsInit) Init(); return m_Component;} set { m_Component=value;} }
        public int StarCount{ get{if (!mIsInit) Init(); return m_StarCount;} set { m_StarCount=value;} }
        private List< int> m_AttrIdList = new List< int>();
        public List< int> AttrIdList{ get{if (!mIsInit) Init(); return m_AttrIdList;} set { m_AttrIdList=value;} }
        private List< int> m_AttrValueList = new List< int>();
        public List< int> AttrValueList{ get{if (!mIsInit) Init(); return m_AttrValueList;} set { m_AttrValueList=value;} }
        private string m_Tips;
        public string Tips{ get{if (!mIsInit) Init(); return m_Tips;} set { m_Tips=value;} }
        private string m_DropModle;
        public string DropModle{ get{if (!mIsInit) Init(); return m_DropModle;} set { m_DropModle=value;} }
        private int m_SellPrice;
        public int SellPrice{ get{if (!mIsInit) Init(); return m_SellPrice;} set { m_SellPrice=value;} }
        private int m_GetPathID;
        public int GetPathID{ get{if (!mIsInit) Init(); return m_GetPathID;} set { m_GetPathID=value;} }
        private int m_SystemRemind;
        public int SystemRemind{ get{if (!mIsInit) Init(); return m_SystemRemind;} set { m_SystemRemind=value;} }
        /// <summary>
        /// Holds the raw row only between a delay-mode Load and the first successful Init;
        /// otherwise it is empty.
        /// </summary>
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, and the remaining columns are not
                // checked until Init runs. A malformed row in delay mode therefore fails on first
                // property access, not during Load.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            // In eager mode, a second Load on the same instance overwrites the scalars but appends
            // two more entries to each attribute list.
            m_ID = int.Parse(fields[0]);
            m_Name = fields[1];
            m_Icon = fields[2];
            m_Exp = int.Parse(fields[3]);
            m_DoubleCost = int.Parse(fields[4]);
            m_Quality = int.Parse(fields[5]);
            m_Component = int.Parse(fields[6]);
            m_StarCount = int.Parse(fields[7]);
            // Columns 8/9 and 10/11 form the two id/value pairs; for example, 3,120,5,40 give
            // AttrIdList [3,5] and AttrValueList [120,40].
            m_AttrIdList.Add(int.Parse(fields[8]));
            m_AttrValueList.Add(int.Parse(fields[9]));
            m_AttrIdList.Add(int.Parse(fields[10]));
            m_AttrValueList.Add(int.Parse(fields[11]));
            m_Tips = fields[12];
            m_DropModle = fields[13];
            m_SellPrice = int.Parse(fields[14]);
            m_GetPathID = int.Parse(fields[15]);
            m_SystemRemind = int.Parse(fields[16]);
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // Reading a lazy property on an instance whose Load never ran splits the empty string
            // into one field, so fields[1] throws IndexOutOfRangeException.
            string[] fields =  dataRow.Split('\t');
            m_Name = fields[1];
            m_Icon = fields[2];
            m_Exp = int.Parse(fields[3]);
            m_DoubleCost = int.Parse(fields[4]);
            m_Quality = int.Parse(fields[5]);
            m_Component = int.Parse(fields[6]);
            m_StarCount = int.Parse(fields[7]);
            m_AttrIdList.Add(int.Parse(fields[8]));
            m_AttrValueList.Add(int.Parse(fields[9]));
            m_AttrIdList.Add(int.Parse(fields[10]));
            m_AttrValueList.Add(int.Parse(fields[11]));
            m_Tips = fields[12];
            m_DropModle = fields[13];
            m_SellPrice = int.Parse(fields[14]);
            m_GetPathID = int.Parse(fields[15]);
            m_SystemRemind = int.Parse(fields[16]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenShouEquipBaseProvider : DataInstance<Tab_ShenShouEquipBase>
    {
        public Tab_ShenShouEquipBaseProvider ()
        {
        }
    }
}
