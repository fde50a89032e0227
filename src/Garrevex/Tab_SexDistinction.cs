/*
 * Holds one row of a tab-separated table keyed by an integer ID: five male start effect IDs, five
 * female start effect IDs, then a male and a female sound ID, thirteen integer cells in all. Load
 * parses everything at once or, in delay-load mode, keeps the row and parses only the ID. Init
 * then fills the rest on the first read of any other property.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_SexDistinction : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // Both branches of Load set m_ID, so reading ID never triggers Init.
            get { return m_ID; }
            set { m_ID = value; }
        }


        /// <summary>
        /// 男受起始效果列表
        /// </summary>
        private List<int> m_MaleStartEffectList = new List<int>();

        /// <summary>
        /// 男受起始效果列表
        /// </summary>
        public List<int> MaleStartEffectList
        {
            // The getter returns the stored list itself, so changes a caller makes to it change
            // this row's data for every later reader.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MaleStartEffectList;
            }
            set { m_MaleStartEffectList = value; }
        }


        /// <summary>
        /// 女受起始效果列表
        /// </summary>
        private List<int> m_FemaleStartEffectList = new List<int>();

        /// <summary>
        /// 女受起始效果列表
        /// </summary>
        public List<int> FemaleStartEffectList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FemaleStartEffectList;
            }
            set { m_FemaleStartEffectList = value; }
        }


        /// <summary>
        /// 男受起始音频
        /// </summary>
        private int m_MaleSoundID;

        /// <summary>
        /// 男受起始音频
        /// </summary>
        public int MaleSoundID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MaleSoundID;
            }
            set { m_MaleSoundID = value; }
        }


        /// <summary>
        /// 女受起始音频
        /// </summary>
        private int m_FemaleSoundID;

        /// <summary>
        /// 女受起始音频
        /// </summary>
        public int FemaleSoundID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FemaleSoundID;
            }
            set { m_FemaleSoundID = value; }
        }


        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// 加载数据.
        /// </summary>
        public void Load(string dataRow)
        {
            // In delay-load mode only the text before the first tab becomes the ID; a row without
            // a tab fails in Substring.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                int index = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_ID = int.Parse(splits[idx]);
                idx++;

                // The five male effect cells, 1 to 5, are appended in column order, so index 0 of
                // the list is cell 1. Every cell must be an integer, including unused slots, since
                // an empty cell makes int.Parse throw.
                m_MaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_MaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_MaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_MaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_MaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;

                // Cells 6 to 10 go to the female list in the same way. The row needs at least 13
                // cells, or splits[idx] throws before mIsInit is set.
                m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;
                m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
                idx++;

                m_MaleSoundID = int.Parse(splits[idx]);
                idx++;

                m_FemaleSoundID = int.Parse(splits[idx]);
                idx++;

                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            string[] splits = dataRow.Split('\t');
            // Starts at cell 1 because Load already read the ID; the sequence below must stay
            // identical to the eager branch so both modes map the same cells to the same fields.
            int idx = 1;

            m_MaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_MaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_MaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_MaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_MaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;

            m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;
            m_FemaleStartEffectList.Add(int.Parse(splits[idx]));
            idx++;

            m_MaleSoundID = int.Parse(splits[idx]);
            idx++;

            m_FemaleSoundID = int.Parse(splits[idx]);
            idx++;

            // Set only after every cell has been added, then the raw text is released; nothing
            // afterwards clears mIsInit, so Init does not run again.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
