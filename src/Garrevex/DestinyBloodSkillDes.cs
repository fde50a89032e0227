/*
 * Holds one skill description row: a name, an icon, a maximum level, a string-dictionary id and
 * two lists of four floats each. The float columns alternate between the two lists, so columns 5,
 * 7, 9 and 11 fill BasicValueList and columns 6, 8, 10 and 12 fill DescParamList. Load parses
 * everything at once or, when DataProvider.IsDelayLoad is true, parses only the leading id; Init
 * then runs on the first read of any other property.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DestinyBloodSkillDes : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private string m_Icon;
        private int m_MaxLevel;
        private int m_StrDicID;
        /// <summary>
        /// Created together with the object, so Load and Init can append without a null check. Each
        /// parse adds four values to whatever the list already holds.
        /// </summary>
        private List<float> m_BasicValueList = new List <float>();
        /// <summary>
        /// Paired with BasicValueList by position: entry i here comes from the column just after
        /// the one that produced entry i there.
        /// </summary>
        private List<float> m_DescParamList = new List <float>();
        private bool mIsInit = false;
        private string dataRow = string.Empty;

        /// <summary>
        /// Both Load paths parse column 0, so this getter never runs Init.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }
        public string Name
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        public string Icon
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }
        public int MaxLevel
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;
            }
        }
        public int StrDicID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StrDicID;
            }
            set
            {
                m_StrDicID = value;
            }
        }
        /// <summary>
        /// The getter returns the list object itself, so a caller that changes it changes the
        /// cached row data.
        /// </summary>
        public List<float> BasicValueList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BasicValueList;
            }
            set
            {
                m_BasicValueList = value;
            }
        }
        public List<float> DescParamList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DescParamList;
            }
            set
            {
                m_DescParamList = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Deferred path: "42\tName\t..." yields m_Id 42 and leaves the other columns as
                // text until Init runs; a row without a tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fieldsData = dataRow.Split('\t');

            m_Id = int.Parse(fieldsData[0]);
            m_Name = fieldsData[1];
            m_Icon = fieldsData[2];
            m_MaxLevel = int.Parse(fieldsData[3]);
            m_StrDicID = int.Parse(fieldsData[4]);
            // Worked order: if columns 5 to 12 hold 1, 2, 3, 4, 5, 6, 7, 8, then BasicValueList
            // ends as [1, 3, 5, 7] and DescParamList as [2, 4, 6, 8].
            m_BasicValueList.Add(float.Parse(fieldsData[5], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[6], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[7], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[8], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[9], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[10], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[11], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[12], CultureInfo.InvariantCulture));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Same column mapping as the eager path of Load, minus the id. Both lists receive their
        /// four values in the same interleaved order.
        /// </summary>
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_Name = fieldsData[1];
            m_Icon = fieldsData[2];
            m_MaxLevel = int.Parse(fieldsData[3]);
            m_StrDicID = int.Parse(fieldsData[4]);
            m_BasicValueList.Add(float.Parse(fieldsData[5], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[6], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[7], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[8], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[9], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[10], CultureInfo.InvariantCulture));
            m_BasicValueList.Add(float.Parse(fieldsData[11], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(fieldsData[12], CultureInfo.InvariantCulture));
            mIsInit = true;
            // Drops the raw text once it has been parsed; mIsInit keeps later getters from calling
            // Init again.
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinyBloodSkillDesProvider : DataInstance<Tab_DestinyBloodSkillDes>
    {
    }
}
