/*
 * Parses one tab-separated row into Id, three strings (Info, Name, Tag) and three integers
 * (StartTime, EndTime, AttrRatio) from columns 1 to 6. Under DataProvider.IsDelayLoad, Load keeps
 * only the row and the Id, and the first lazy getter runs Init; otherwise Load parses all columns.
 * The provider class binds the type to DataInstance.
 */
namespace Garrevex
{
    using System;

    using UnityEngine;


    public class  Tab_ShenWangZhanJiaBase: IDataUnit
    {
        private int m_Id;
        private string m_Info;
        private string m_Name;
        private string m_Tag;
        private int m_StartTime;
        private int m_EndTime;
        private int m_AttrRatio;
        private bool mIsInit = false;
        /// <summary>
        /// Unlike the other properties, Id has no lazy check, since Load sets it in both modes;
        /// GetId returns it.
        /// </summary>
        public int Id{get{return m_Id;} set{ m_Id=value;} }
        public string Info{ get{if (!mIsInit) Init(); return m_Info;} set { m_Info=value;} }
        public string Name{ get{if (!mIsInit) Init(); return m_Name;} set { m_Name=value;} }
        public string Tag{ get{if (!mIsInit) Init(); return m_Tag;} set { m_Tag=value;} }
        public int StartTime{ get{if (!mIsInit) Init(); return m_StartTime;} set { m_StartTime=value;} }
        public int EndTime{ get{if (!mIsInit) Init(); return m_EndTime;} set { m_EndTime=value;} }
        public int AttrRatio{ get{if (!mIsInit) Init(); return m_AttrRatio;} set { m_AttrRatio=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_Id = int.Parse(fields[0]);
            // Columns 1 to 3 are kept as raw text, so an empty column gives an empty string;
            // columns 4 to 6 must be integers or int.Parse throws.
            m_Info = fields[1];
            m_Name = fields[2];
            m_Tag = fields[3];
            m_StartTime = int.Parse(fields[4]);
            m_EndTime = int.Parse(fields[5]);
            m_AttrRatio = int.Parse(fields[6]);
            mIsInit = true;
        }
        public int GetId ()
        {
            return Id;
        }

        private void Init()
        {
            string[] fields =  dataRow.Split('\t');
            m_Info = fields[1];
            m_Name = fields[2];
            m_Tag = fields[3];
            m_StartTime = int.Parse(fields[4]);
            m_EndTime = int.Parse(fields[5]);
            m_AttrRatio = int.Parse(fields[6]);
            mIsInit = true;
            // After this, the object holds no copy of the raw row.
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenWangZhanJiaBaseProvider : DataInstance<Tab_ShenWangZhanJiaBase>
    {
        public Tab_ShenWangZhanJiaBaseProvider ()
        {
        }
    }
}
