/*
 * Turns one tab-separated table row into a record of twenty-five columns, parsed either at once or
 * on first use. Load always reads the ID from column 0. When DataProvider.IsDelayLoad is set, Load
 * keeps the raw row and stops there; otherwise it parses every column and marks the record ready.
 * Every getter except ID checks mIsInit and, on the first read, calls Init, which parses columns 1
 * to 24 from the kept row and then drops it. The row string and mIsInit are the state that Load,
 * the getters and Init share, so Load must run before any getter.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
    public class Tab_XingHunZhuanJingBase : IDataUnit
    {
        /// <summary>
        /// Read without Init because Load fills m_ID in both modes, so GetId never triggers a full
        /// parse.
        /// </summary>
        public int ID
        {
            get{ return m_ID;}
            set{ m_ID=value;}
        }
        public string Name
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_Name;}
            set{ m_Name=value;}
        }
        public string Icon
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_Icon;}
            set{ m_Icon=value;}
        }
        public int SkillType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkillType;}
            set{ m_SkillType=value;}
        }
        public int MenPai
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MenPai;}
            set{ m_MenPai=value;}
        }
        public int Position
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_Position;}
            set{ m_Position=value;}
        }
        public int MaxLevel
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxLevel;}
            set{ m_MaxLevel=value;}
        }
        public int UnLockType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockType;}
            set{ m_UnLockType=value;}
        }
        /// <summary>
        /// Filled from columns 8, 10 and 12, while UnLockValueList takes 9, 11 and 13, so entry i
        /// of one pairs with entry i of the other; for example, columns 8 to 13 holding 101, 5,
        /// 102, 10, 0, 0 give ids [101, 102, 0] and values [5, 10, 0].
        /// </summary>
        public List<int> UnLockIdList
        {
            get{
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockIdList;}
            set{ m_UnLockIdList=value;}
        }
        /// <summary>
        /// After a full parse it holds three entries, zeros included, lined up index for index with
        /// UnLockIdList.
        /// </summary>
        public List<int> UnLockValueList
        {
            get{
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockValueList;}
            set{ m_UnLockValueList=value;}
        }
        public int PassiveSkillId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillId;}
            set{ m_PassiveSkillId=value;}
        }
        public int ImpactId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_ImpactId;}
            set{ m_ImpactId=value;}
        }
        public int SkillId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkillId;}
            set{ m_SkillId=value;}
        }
        public List<int> StrDescIdList
        {
            get{
                if(!mIsInit)
                {
                    Init();
                }
                return m_StrDescIdList;}
            set{ m_StrDescIdList=value;}
        }
        /// <summary>
        /// Holds four floats from columns 21 to 24.
        /// </summary>
        public List<float> DescParamList
        {
            get{
                if(!mIsInit)
                {
                    Init();
                }
                return m_DescParamList;}
            set{ m_DescParamList=value;}
        }
        /// <summary>
        /// Expects a row of at least 25 tab-separated fields with the ID first; too few fields
        /// throw IndexOutOfRangeException, and a non-numeric field throws FormatException from
        /// int.Parse or float.Parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Keeps the whole row so Init can parse it later; only the text before the first
                // tab is parsed now, and a row with no tab makes IndexOf return -1, so Substring
                // throws.
                this.dataRow = dataRow;
                m_ID=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // Eager path: parses every column in the same order Init does, so both modes give
            // equal values.
            string[] strs=dataRow.Split('\t');
            m_ID=int.Parse(strs[0]);
            m_Name=strs[1];
            m_Icon=strs[2];
            m_SkillType=int.Parse(strs[3]);
            m_MenPai=int.Parse(strs[4]);
            m_Position=int.Parse(strs[5]);
            m_MaxLevel=int.Parse(strs[6]);
            m_UnLockType=int.Parse(strs[7]);
            m_UnLockIdList.Add(int.Parse(strs[8]));
            m_UnLockValueList.Add(int.Parse(strs[9]));
            m_UnLockIdList.Add(int.Parse(strs[10]));
            m_UnLockValueList.Add(int.Parse(strs[11]));
            m_UnLockIdList.Add(int.Parse(strs[12]));
            m_UnLockValueList.Add(int.Parse(strs[13]));
            m_PassiveSkillId=int.Parse(strs[14]);
            m_ImpactId=int.Parse(strs[15]);
            m_SkillId=int.Parse(strs[16]);
            m_StrDescIdList.Add(int.Parse(strs[17]));
            m_StrDescIdList.Add(int.Parse(strs[18]));
            m_StrDescIdList.Add(int.Parse(strs[19]));
            m_StrDescIdList.Add(int.Parse(strs[20]));
            // The invariant culture makes 0.25 parse with a dot whatever the current locale uses.
            m_DescParamList.Add(float.Parse(strs[21], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[22], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[24], CultureInfo.InvariantCulture));
            // Set last, so getters never call Init after an eager load; Init would otherwise split
            // the empty stored row and throw.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Skips column 0 because Load already parsed the ID. If Load was never called, dataRow is
        /// empty, Split returns one empty field and strs[1] throws IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_Name = strs[1];
            m_Icon = strs[2];
            m_SkillType = int.Parse(strs[3]);
            m_MenPai = int.Parse(strs[4]);
            m_Position = int.Parse(strs[5]);
            m_MaxLevel = int.Parse(strs[6]);
            m_UnLockType = int.Parse(strs[7]);
            // Appended rather than assigned, so these lists must still be empty here; once Init
            // finishes, mIsInit stops a second call from doubling them.
            m_UnLockIdList.Add(int.Parse(strs[8]));
            m_UnLockValueList.Add(int.Parse(strs[9]));
            m_UnLockIdList.Add(int.Parse(strs[10]));
            m_UnLockValueList.Add(int.Parse(strs[11]));
            m_UnLockIdList.Add(int.Parse(strs[12]));
            m_UnLockValueList.Add(int.Parse(strs[13]));
            m_PassiveSkillId = int.Parse(strs[14]);
            m_ImpactId = int.Parse(strs[15]);
            m_SkillId = int.Parse(strs[16]);
            m_StrDescIdList.Add(int.Parse(strs[17]));
            m_StrDescIdList.Add(int.Parse(strs[18]));
            m_StrDescIdList.Add(int.Parse(strs[19]));
            m_StrDescIdList.Add(int.Parse(strs[20]));
            m_DescParamList.Add(float.Parse(strs[21], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[22], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(strs[24], CultureInfo.InvariantCulture));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;
        private string m_Icon;
        private int m_SkillType;
        private int m_MenPai;
        private int m_Position;
        private int m_MaxLevel;
        private int m_UnLockType;
        /// <summary>
        /// Created with the record and filled only by appends in Load or Init, so it reads empty
        /// before a full parse.
        /// </summary>
        private List<int> m_UnLockIdList= new List<int>();
            
        private List<int> m_UnLockValueList= new List<int>();
            
        private int m_PassiveSkillId;
        private int m_ImpactId;
        private int m_SkillId;
        private List<int> m_StrDescIdList= new List<int>();
            
        private List<float> m_DescParamList= new List<float>();
            
        /// <summary>
        /// Raw row kept by a delayed Load for Init; empty before Load, after an eager Load and
        /// after Init.
        /// </summary>
        private string dataRow = string.Empty;
        private bool mIsInit = false;

    }
}
