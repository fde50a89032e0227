/*
 * Holds one row of a tab-separated table: an integer Id, a monster name, integer X and Z spawn
 * coordinates and a list of two role IDs, six cells in all. Load parses it at once or, in
 * delay-load mode, keeps the text and parses only the Id. The first read of any other property
 * then runs Init to fill the rest.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShenWangYouLeChang : IDataUnit
    {
        /// <summary>
        /// 序列ID
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 序列ID
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }


        /// <summary>
        /// 游乐场怪物名字
        /// </summary>
        private string m_MonsterName;

        /// <summary>
        /// 游乐场怪物名字
        /// </summary>
        public string MonsterName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MonsterName;
            }
            set { m_MonsterName = value; }
        }


        /// <summary>
        /// 玩家出生坐标x
        /// </summary>
        private int m_PosX;

        /// <summary>
        /// 玩家出生坐标x
        /// </summary>
        public int PosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PosX;
            }
            set { m_PosX = value; }
        }


        /// <summary>
        /// 玩家出生坐标z 坐标y为0
        /// </summary>
        private int m_PosZ;

        /// <summary>
        /// 玩家出生坐标z 坐标y为0
        /// </summary>
        public int PosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PosZ;
            }
            set { m_PosZ = value; }
        }


        /// <summary>
        /// 角色表ID 0为用户自己
        /// </summary>
        private List<int> m_RoleBaseIDList = new List<int>();

        /// <summary>
        /// 角色表ID 0为用户自己
        /// </summary>
        public List<int> RoleBaseIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the stored list itself, so edits a caller makes to it persist in this
                // row object.
                return m_RoleBaseIDList;
            }
            set { m_RoleBaseIDList = value; }
        }


        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// 加载数据.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                int index = dataRow.IndexOf('\t');
                m_Id = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_Id = int.Parse(splits[idx]);
                idx++;

                // The name is kept as the raw cell text, untrimmed; an empty cell gives an empty
                // string, not null.
                m_MonsterName = splits[idx];
                idx++;

                // Coordinates go through int.Parse, so their cells must hold whole numbers.
                m_PosX = int.Parse(splits[idx]);
                idx++;

                m_PosZ = int.Parse(splits[idx]);
                idx++;

                // Cells 4 and 5 are appended in order, so RoleBaseIDList[0] is cell 4; a row
                // shorter than six cells throws IndexOutOfRangeException here.
                m_RoleBaseIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_RoleBaseIDList.Add(int.Parse(splits[idx]));
                idx++;

                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            string[] splits = dataRow.Split('\t');
            // Starts at cell 1 since Load already read the Id; the order below must match the
            // eager branch.
            int idx = 1;

            m_MonsterName = splits[idx];
            idx++;

            m_PosX = int.Parse(splits[idx]);
            idx++;

            m_PosZ = int.Parse(splits[idx]);
            idx++;

            m_RoleBaseIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_RoleBaseIDList.Add(int.Parse(splits[idx]));
            idx++;

            // Set only after both list entries are added and never reset, so the list receives its
            // two entries once.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
