/*
 * Holds one tab-separated row of a mission text and settings table and exposes its 21 columns as
 * typed properties. Load either parses every column at once or, when DataProvider.IsDelayLoad is
 * set, keeps the raw row and parses only the leading Id. In the delayed case, the first read of
 * any property other than Id calls Init. Init parses the stored row, sets mIsInit and drops the
 * row text. Id and GetId never trigger parsing, so a row can be keyed without reading its
 * remaining columns.
 */
using System;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Each instance carries one row. Id is valid right after Load in both modes; every other field
    /// is valid only once mIsInit is true.
    /// </summary>
    public class Tab_MissionDictionary : IDataUnit
    {
        /// <summary>
        /// Uses m_Id directly with no mIsInit check, because Load fills m_Id whether or not parsing
        /// is delayed.
        /// </summary>
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        /// <summary>
        /// Every getter from here on follows one pattern: if the row is still unparsed, Init runs
        /// first, then the backing field is returned. Setters write only the field and leave
        /// mIsInit as it is.
        /// </summary>
        public string MissionName
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MissionName;
            }
            set{ m_MissionName = value;}
        }
        public string MissionAcceptDesc
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MissionAcceptDesc;
            }
            set{ m_MissionAcceptDesc = value;}
        }
        public string MissionDoneDesc
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MissionDoneDesc;
            }
            set{ m_MissionDoneDesc = value;}
        }
        public string MissionDoneText
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MissionDoneText;
            }
            set{ m_MissionDoneText = value;}
        }
        public string MissionDesc
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MissionDesc;
            }
            set{ m_MissionDesc = value;}
        }
        public string FollowText
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_FollowText;
            }
            set{ m_FollowText = value;}
        }
        public bool IsAutoFindPath
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IsAutoFindPath;
            }
            set{ m_IsAutoFindPath = value;}
        }
        public bool IsCanFindPath
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IsCanFindPath;
            }
            set{ m_IsCanFindPath = value;}
        }
        public int SceneEffectIdApt
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_SceneEffectIdApt;
            }
            set{ m_SceneEffectIdApt = value;}
        }
        public int EftTypeApt
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_EftTypeApt;
            }
            set{ m_EftTypeApt = value;}
        }
        public int SceneEffectIdCpt
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_SceneEffectIdCpt;
            }
            set{ m_SceneEffectIdCpt = value;}
        }
        public int EftTypeCpt
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_EftTypeCpt;
            }
            set{ m_EftTypeCpt = value;}
        }
        public bool IsCAutoFindPath
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IsCAutoFindPath;
            }
            set{ m_IsCAutoFindPath = value;}
        }
        public int GuideText
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_GuideText;
            }
            set{ m_GuideText = value;}
        }
        public bool DialogGuide
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DialogGuide;
            }
            set{ m_DialogGuide = value;}
        }
        public bool DialogArrow
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DialogArrow;
            }
            set{ m_DialogArrow = value;}
        }
        public int BottomDict
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BottomDict;
            }
            set{ m_BottomDict = value;}
        }
        public int BottomDelay
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BottomDelay;
            }
            set{ m_BottomDelay = value;}
        }
        public string BtnAText
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BtnAText;
            }
            set{ m_BtnAText = value;}
        }
        public string BtnBText
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BtnBText;
            }
            set{ m_BtnBText = value;}
        }
        
        /// <summary>
        /// A full parse needs at least 21 tab-separated cells. A shorter row throws
        /// IndexOutOfRangeException at the first missing index; in delayed mode that happens later,
        /// inside Init.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // The row is kept whole so Init can split it later, and only the text before the
                // first tab is parsed now. For a row starting "101\t", the Substring is "101" and
                // m_Id becomes 101. A row with no tab makes IndexOf return -1, and Substring
                // throws.
                this.dataRow = dataRow;
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            // Splitting on tab keeps empty cells, so column positions stay fixed even when a text
            // cell is blank.
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            this.m_MissionName = item[1];
            this.m_MissionAcceptDesc = item[2];
            this.m_MissionDoneDesc = item[3];
            this.m_MissionDoneText = item[4];
            this.m_MissionDesc = item[5];
            this.m_FollowText = item[6];
            // A bool cell is true only when it equals TRUE ignoring case. "true" and "True" give
            // true, while "1", "yes" or an empty cell give false without throwing.
            this.m_IsAutoFindPath = item[7].ToUpper().Equals("TRUE") ? true : false;
            this.m_IsCanFindPath = item[8].ToUpper().Equals("TRUE") ? true : false;
            // Int32.Parse throws FormatException on an empty or non-numeric cell and
            // OverflowException outside the int range, so every int column must hold a whole
            // number.
            this.m_SceneEffectIdApt = Int32.Parse(item[9]);
            this.m_EftTypeApt = Int32.Parse(item[10]);
            this.m_SceneEffectIdCpt = Int32.Parse(item[11]);
            this.m_EftTypeCpt = Int32.Parse(item[12]);
            this.m_IsCAutoFindPath = item[13].ToUpper().Equals("TRUE") ? true : false;
            this.m_GuideText = Int32.Parse(item[14]);
            this.m_DialogGuide = item[15].ToUpper().Equals("TRUE") ? true : false;
            this.m_DialogArrow = item[16].ToUpper().Equals("TRUE") ? true : false;
            this.m_BottomDict = Int32.Parse(item[17]);
            this.m_BottomDelay = Int32.Parse(item[18]);
            this.m_BtnAText = item[19];
            this.m_BtnBText = item[20];
            // Marking the row parsed here keeps the getters from ever calling Init, which would
            // otherwise split the empty dataRow.
            mIsInit = true;
        }

        /// <summary>
        /// Raw row text, held only between a delayed Load and the first Init; in every other state
        /// it is empty.
        /// </summary>
        private string dataRow = string.Empty;
        
        private int m_Id;
        private string m_MissionName;
        private string m_MissionAcceptDesc;
        private string m_MissionDoneDesc;
        private string m_MissionDoneText;
        private string m_MissionDesc;
        private string m_FollowText;
        private bool m_IsAutoFindPath;
        private bool m_IsCanFindPath;
        private int m_SceneEffectIdApt;
        private int m_EftTypeApt;
        private int m_SceneEffectIdCpt;
        private int m_EftTypeCpt;
        private bool m_IsCAutoFindPath;
        private int m_GuideText;
        private bool m_DialogGuide;
        private bool m_DialogArrow;
        private int m_BottomDict;
        private int m_BottomDelay;
        private string m_BtnAText;
        private string m_BtnBText;
        
        /// <summary>
        /// False until either the full parse in Load or Init has run. Every getter except Id checks
        /// it.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Returns Id through the property, which never triggers Init, so looking up the key costs
        /// no parsing.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses columns 1 to 20 with the same index mapping as the full parse in Load. Column 0
        /// is skipped because the delayed Load has already stored it in m_Id.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_MissionName = item[1];
            this.m_MissionAcceptDesc = item[2];
            this.m_MissionDoneDesc = item[3];
            this.m_MissionDoneText = item[4];
            this.m_MissionDesc = item[5];
            this.m_FollowText = item[6];
            this.m_IsAutoFindPath = item[7].ToUpper().Equals("TRUE") ? true : false;
            this.m_IsCanFindPath = item[8].ToUpper().Equals("TRUE") ? true : false;
            this.m_SceneEffectIdApt = Int32.Parse(item[9]);
            this.m_EftTypeApt = Int32.Parse(item[10]);
            this.m_SceneEffectIdCpt = Int32.Parse(item[11]);
            this.m_EftTypeCpt = Int32.Parse(item[12]);
            this.m_IsCAutoFindPath = item[13].ToUpper().Equals("TRUE") ? true : false;
            this.m_GuideText = Int32.Parse(item[14]);
            this.m_DialogGuide = item[15].ToUpper().Equals("TRUE") ? true : false;
            this.m_DialogArrow = item[16].ToUpper().Equals("TRUE") ? true : false;
            this.m_BottomDict = Int32.Parse(item[17]);
            this.m_BottomDelay = Int32.Parse(item[18]);
            this.m_BtnAText = item[19];
            this.m_BtnBText = item[20];
            // The flag stops any later getter from calling Init again. A second run would split
            // the now empty dataRow into a single cell, and item[1] would throw
            // IndexOutOfRangeException.
            mIsInit = true;
            // Releases this object's reference to the raw row once every column lives in its own
            // field.
            dataRow = string.Empty;
        }
    }
}
