/*
 * Parses one tab-separated row into an ID, a name, an icon string and four integer lists: three
 * attribute id/value pairs from columns 3 to 8, five equip qualities from columns 9 to 13 and four
 * skills from columns 14 to 17. Load parses every column at once unless DataProvider.IsDelayLoad
 * is true. In that case it keeps the raw row, reads only the ID and leaves the rest to Init on the
 * first getter call. The provider class binds the row type to DataInstance.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;


    public class  Tab_ShenShouBase: IDataUnit
    {
        private int m_ID;
        private string m_Name;
        private string m_Icon;
        /// <summary>
        /// Set by Load in eager mode or by Init, never by a setter, so in delay mode a value
        /// assigned before any getter runs is overwritten when a getter triggers Init.
        /// </summary>
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public string Name{ get{if (!mIsInit) Init(); return m_Name;} set { m_Name=value;} }
        public string Icon{ get{if (!mIsInit) Init(); return m_Icon;} set { m_Icon=value;} }
        private List< int> m_AttrIdList = new List< int>();
        public List< int> AttrIdList{ get{if (!mIsInit) Init(); return m_AttrIdList;} set { m_AttrIdList=value;} }
        private List< int> m_AttrValueList = new List< int>();
        public List< int> AttrValueList{ get{if (!mIsInit) Init(); return m_AttrValueList;} set { m_AttrValueList=value;} }
        private List< int> m_EquipQualityList = new List< int>();
        public List< int> EquipQualityList{ get{if (!mIsInit) Init(); return m_EquipQualityList;} set { m_EquipQualityList=value;} }
        private List< int> m_SkillList = new List< int>();
        public List< int> SkillList{ get{if (!mIsInit) Init(); return m_SkillList;} set { m_SkillList=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            // The ID has to be readable without Init, because ID has no lazy check and GetId
            // returns it directly.
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_Name = fields[1];
            m_Icon = fields[2];
            // Attribute ids and values alternate in the row, so AttrIdList[i] and AttrValueList[i]
            // come from columns 3+2i and 4+2i.
            m_AttrIdList.Add(int.Parse(fields[3]));
            m_AttrValueList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));
            m_AttrValueList.Add(int.Parse(fields[6]));
            m_AttrIdList.Add(int.Parse(fields[7]));
            m_AttrValueList.Add(int.Parse(fields[8]));
            m_EquipQualityList.Add(int.Parse(fields[9]));
            m_EquipQualityList.Add(int.Parse(fields[10]));
            m_EquipQualityList.Add(int.Parse(fields[11]));
            m_EquipQualityList.Add(int.Parse(fields[12]));
            m_EquipQualityList.Add(int.Parse(fields[13]));
            m_SkillList.Add(int.Parse(fields[14]));
            m_SkillList.Add(int.Parse(fields[15]));
            m_SkillList.Add(int.Parse(fields[16]));
            m_SkillList.Add(int.Parse(fields[17]));
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // If the row has fewer than 18 columns, or a numeric column is empty or non-numeric, a
            // parse throws before mIsInit is set. The next getter then repeats Init and appends
            // again to lists that already hold the earlier entries.
            string[] fields =  dataRow.Split('\t');
            m_Name = fields[1];
            m_Icon = fields[2];
            m_AttrIdList.Add(int.Parse(fields[3]));
            m_AttrValueList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));
            m_AttrValueList.Add(int.Parse(fields[6]));
            m_AttrIdList.Add(int.Parse(fields[7]));
            m_AttrValueList.Add(int.Parse(fields[8]));
            m_EquipQualityList.Add(int.Parse(fields[9]));
            m_EquipQualityList.Add(int.Parse(fields[10]));
            m_EquipQualityList.Add(int.Parse(fields[11]));
            m_EquipQualityList.Add(int.Parse(fields[12]));
            m_EquipQualityList.Add(int.Parse(fields[13]));
            m_SkillList.Add(int.Parse(fields[14]));
            m_SkillList.Add(int.Parse(fields[15]));
            m_SkillList.Add(int.Parse(fields[16]));
            m_SkillList.Add(int.Parse(fields[17]));
            mIsInit = true;
            // Drops the raw text once every field has been parsed from it.
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenShouBaseProvider : DataInstance<Tab_ShenShouBase>
    {
        public Tab_ShenShouBaseProvider ()
        {
        }
    }
}
