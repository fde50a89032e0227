/*
 * Parses a ten-column tab-separated row into typed fields: text for DescStr and Icon and integers
 * elsewhere, with ParamList collecting the two integers in columns 7 and 8. Loading is eager,
 * parsing everything inside Load, or delayed when DataProvider.IsDelayLoad is set. In the delayed
 * case only the ID is parsed, and the first read of any other property runs Init on the stored
 * row. ID stays readable without triggering that parse.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_QianKunDuoBaoGetIntegral1 : IDataUnit
    {
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// As with each lazy getter here, a value assigned through a setter before the first read
        /// in delayed mode is replaced when Init parses the stored row.
        /// </summary>
        public int DoubleCount
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DoubleCount;
            }
            set
            {
                m_DoubleCount = value;
            }
        }

        public string DescStr
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DescStr;
            }
            set
            {
                m_DescStr = value;
            }
        }

        public int TuiJian
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_TuiJian;
            }
            set
            {
                m_TuiJian = value;
            }
        }

        public int GMDian
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_GMDian;
            }
            set
            {
                m_GMDian = value;
            }
        }

        public int Type
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public int UIInfo
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_UIInfo;
            }
            set
            {
                m_UIInfo = value;
            }
        }

        /// <summary>
        /// Holds columns 7 and 8 in that order, so ParamList[0] is column 7. The getter returns the
        /// live list, so changes made by a caller are seen by later readers.
        /// </summary>
        public List<int> ParamList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ParamList;
            }
            set
            {
                m_ParamList = value;
            }
        }

        public string Icon
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        /// Needs at least ten columns (0-9). Columns 2 and 9 are copied as text, so an empty field
        /// there yields an empty string, but an empty numeric field makes int.Parse throw
        /// FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text up to the first tab: for a row starting "12\t…" this gives 12. A
                // row with no tab makes IndexOf return -1, and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_DoubleCount = int.Parse(columns[1]);
                m_DescStr = columns[2];
                m_TuiJian = int.Parse(columns[3]);
                m_GMDian = int.Parse(columns[4]);
                m_Type = int.Parse(columns[5]);
                m_UIInfo = int.Parse(columns[6]);
                m_ParamList.Add(int.Parse(columns[7]));
                m_ParamList.Add(int.Parse(columns[8]));
                m_Icon = columns[9];
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats the eager branch without column 0, then sets mIsInit and clears dataRow. Because
        /// it appends to m_ParamList, it relies on running once per instance.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_DoubleCount = int.Parse(columns[1]);
            m_DescStr = columns[2];
            m_TuiJian = int.Parse(columns[3]);
            m_GMDian = int.Parse(columns[4]);
            m_Type = int.Parse(columns[5]);
            m_UIInfo = int.Parse(columns[6]);
            m_ParamList.Add(int.Parse(columns[7]));
            m_ParamList.Add(int.Parse(columns[8]));
            m_Icon = columns[9];
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_DoubleCount;
        private string m_DescStr;
        private int m_TuiJian;
        private int m_GMDian;
        private int m_Type;
        private int m_UIInfo;
        private List<int> m_ParamList = new List<int>();
        private string m_Icon;

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_QianKunDuoBaoGetIntegral1Provider : DataInstance<Tab_QianKunDuoBaoGetIntegral1>
    {
    }
}
