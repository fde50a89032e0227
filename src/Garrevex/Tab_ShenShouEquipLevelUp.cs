/*
 * Parses one tab-separated row into an ID, a name, Exp, Quality and two attribute id/value pairs
 * taken from columns 4 to 7. Load either parses everything or, with DataProvider.IsDelayLoad,
 * keeps only the row and the ID. The first lazy getter then runs Init for the rest and clears the
 * stored row. The provider class binds the type to DataInstance.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;


    public class  Tab_ShenShouEquipLevelUp: IDataUnit
    {
        private int m_ID;
        private string m_Name;
        private int m_Exp;
        private int m_Quality;
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public string Name{ get{if (!mIsInit) Init(); return m_Name;} set { m_Name=value;} }
        public int Exp{ get{if (!mIsInit) Init(); return m_Exp;} set { m_Exp=value;} }
        public int Quality{ get{if (!mIsInit) Init(); return m_Quality;} set { m_Quality=value;} }
        private List< int> m_AttrIdList = new List< int>();
        public List< int> AttrIdList{ get{if (!mIsInit) Init(); return m_AttrIdList;} set { m_AttrIdList=value;} }
        private List< int> m_AttrValueList = new List< int>();
        public List< int> AttrValueList{ get{if (!mIsInit) Init(); return m_AttrValueList;} set { m_AttrValueList=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_Name = fields[1];
            m_Exp = int.Parse(fields[2]);
            m_Quality = int.Parse(fields[3]);
            // Example: columns 4 to 7 holding 1,50,2,30 give AttrIdList [1,2] and AttrValueList
            // [50,30]; index i in one list matches index i in the other.
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrValueList.Add(int.Parse(fields[5]));
            m_AttrIdList.Add(int.Parse(fields[6]));
            m_AttrValueList.Add(int.Parse(fields[7]));
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // Column 0 is skipped because Load already set m_ID; only columns 1 to 7 are needed
            // here.
            string[] fields =  dataRow.Split('\t');
            m_Name = fields[1];
            m_Exp = int.Parse(fields[2]);
            m_Quality = int.Parse(fields[3]);
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrValueList.Add(int.Parse(fields[5]));
            m_AttrIdList.Add(int.Parse(fields[6]));
            m_AttrValueList.Add(int.Parse(fields[7]));
            // Set before clearing dataRow so that later getters return the stored values without
            // reading the now-empty row.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenShouEquipLevelUpProvider : DataInstance<Tab_ShenShouEquipLevelUp>
    {
        public Tab_ShenShouEquipLevelUpProvider ()
        {
        }
    }
}
