/*
 * Parses one tab-separated row into an ID and two parallel integer lists: columns 1, 3, 5 and 7 go
 * to ShenShiIdList, and columns 2, 4, 6 and 8 go to ShenShiMaxLevelList, so index i of one list
 * pairs with index i of the other. When DataProvider.IsDelayLoad is true, Load keeps the raw row
 * and reads only the ID, and the first list getter runs Init to parse the rest. The provider class
 * binds this row type to DataInstance.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;


    public class  Tab_ShenShiMaxLevel: IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Stays false only while a delay-loaded row is still unparsed; every lazy getter checks it
        /// and calls Init.
        /// </summary>
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        private List< int> m_ShenShiIdList = new List< int>();
        public List< int> ShenShiIdList{ get{if (!mIsInit) Init(); return m_ShenShiIdList;} set { m_ShenShiIdList=value;} }
        private List< int> m_ShenShiMaxLevelList = new List< int>();
        public List< int> ShenShiMaxLevelList{ get{if (!mIsInit) Init(); return m_ShenShiMaxLevelList;} set { m_ShenShiMaxLevelList=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            // The row needs at least one tab here, because IndexOf returns -1 otherwise and
            // Substring throws. For a row starting with 10 and then a tab, IndexOf gives 2, and
            // Substring(0, 2) yields 10.
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Example: fields 10,101,5,102,6,103,7,104,8 give ID 10, ids [101,102,103,104] and max
            // levels [5,6,7,8]; columns after 8 are ignored.
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_ShenShiIdList.Add(int.Parse(fields[1]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[2]));
            m_ShenShiIdList.Add(int.Parse(fields[3]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[4]));
            m_ShenShiIdList.Add(int.Parse(fields[5]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[6]));
            m_ShenShiIdList.Add(int.Parse(fields[7]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[8]));
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            string[] fields =  dataRow.Split('\t');
            m_ShenShiIdList.Add(int.Parse(fields[1]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[2]));
            m_ShenShiIdList.Add(int.Parse(fields[3]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[4]));
            m_ShenShiIdList.Add(int.Parse(fields[5]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[6]));
            m_ShenShiIdList.Add(int.Parse(fields[7]));
            m_ShenShiMaxLevelList.Add(int.Parse(fields[8]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenShiMaxLevelProvider : DataInstance<Tab_ShenShiMaxLevel>
    {
        public Tab_ShenShiMaxLevelProvider ()
        {
        }
    }
}
