/*
 * Represents one row of a tab-separated UI table, mapping 95 columns to panel settings and to
 * eight parallel lists of per-tab data. Load either parses the row at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw text and parses only the leading Id. Every
 * property except Id calls Init on first read while mIsInit is false. Init repeats the column
 * mapping of the eager branch, then sets the flag and releases the stored row. Columns 13 through
 * 92 form ten groups of eight, and each group adds one entry to each list, so every list ends with
 * ten entries.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_UIInfo : IDataUnit
    {
        /// <summary>
        /// Parsed in both load modes, so Id and GetId never trigger Init.
        /// </summary>
        private int m_Id;
        private string m_Name;
        private string m_Path;
        private int m_Type;
        private string m_GroupName;
        private bool m_IsMainAsset;
        private bool m_DestroyOnUnload;
        private int m_Layer;
        private bool m_BlurBg;
        private int m_AnimationType;
        private bool m_IsShowJuHua;
        private int m_NoShowSceneId;
        /// <summary>
        /// Read from its own column, 12. Nothing compares it with the list lengths, which the
        /// column layout fixes at ten.
        /// </summary>
        private int m_DiamondTabCount;
        /// <summary>
        /// This list and the seven below it through m_MoreInfoContentIdList are parallel. Each of
        /// the ten column groups appends exactly one entry to every one of them, so index i in any
        /// list comes from group i. For example, index 0 of all eight comes from columns 13 through
        /// 20.
        /// </summary>
        private List<string> m_DiamondTabDefaultSpriteList = new List<string>();
        private List<string> m_DiamondTabSelectSpriteList = new List<string>();
        private List<string> m_DimondTabLabelList = new List<string>();
        private List<string> m_DimondTabDesList = new List<string>();
        private List<int> m_DimondTabFunctionIdList = new List<int>();
        private List<string> m_CommonTitleTextList = new List<string>();
        private List<int> m_MoreInfoTitleIdList = new List<int>();
        private List<int> m_MoreInfoContentIdList = new List<int>();
        /// <summary>
        /// Read from column 93, after the last list group. m_OpenUILight comes from column 94, the
        /// highest index any row must supply.
        /// </summary>
        private bool m_bFullPanel;
        private bool m_OpenUILight;
        /// <summary>
        /// False between a delayed Load and the first lazy read. The eager branch of Load and a
        /// completed Init both set it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Not lazy: the value comes straight from the field filled by Load, with no Init check.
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
        /// <summary>
        /// Every lazy getter from here on follows this pattern. Under delayed loading, the first
        /// read of any one property parses the whole row, not only that field. Setters leave
        /// mIsInit untouched, so a value set before that first read is overwritten when Init runs.
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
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
        public string Path
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Path;
            }
            set
            {
                m_Path = value;
            }
        }
        public int Type
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        public string GroupName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GroupName;
            }
            set
            {
                m_GroupName = value;
            }
        }
        public bool IsMainAsset
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsMainAsset;
            }
            set
            {
                m_IsMainAsset = value;
            }
        }
        public bool DestroyOnUnload
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DestroyOnUnload;
            }
            set
            {
                m_DestroyOnUnload = value;
            }
        }
        public int Layer
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Layer;
            }
            set
            {
                m_Layer = value;
            }
        }
        public bool BlurBg
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BlurBg;
            }
            set
            {
                m_BlurBg = value;
            }
        }
        public int AnimationType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AnimationType;
            }
            set
            {
                m_AnimationType = value;
            }
        }
        public bool IsShowJuHua
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowJuHua;
            }
            set
            {
                m_IsShowJuHua = value;
            }
        }
        public int NoShowSceneId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NoShowSceneId;
            }
            set
            {
                m_NoShowSceneId = value;
            }
        }
        /// <summary>
        /// Taken as it stands from column 12. The eight lists always get ten entries whatever this
        /// holds, so callers that use it as a tab count must keep it within ten themselves.
        /// </summary>
        public int DiamondTabCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondTabCount;
            }
            set
            {
                m_DiamondTabCount = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, so adding to or removing from the result changes the
        /// cached entry for every later reader.
        /// </summary>
        public List<string> DiamondTabDefaultSpriteList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondTabDefaultSpriteList;
            }
            // Init appends to whatever list is held when it runs. A list assigned here before a
            // delayed Init therefore receives the ten parsed entries after its own contents.
            set
            {
                m_DiamondTabDefaultSpriteList = value;
            }
        }
        public List<string> DiamondTabSelectSpriteList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondTabSelectSpriteList;
            }
            set
            {
                m_DiamondTabSelectSpriteList = value;
            }
        }
        public List<string> DimondTabLabelList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DimondTabLabelList;
            }
            set
            {
                m_DimondTabLabelList = value;
            }
        }
        public List<string> DimondTabDesList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DimondTabDesList;
            }
            set
            {
                m_DimondTabDesList = value;
            }
        }
        public List<int> DimondTabFunctionIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DimondTabFunctionIdList;
            }
            set
            {
                m_DimondTabFunctionIdList = value;
            }
        }
        public List<string> CommonTitleTextList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CommonTitleTextList;
            }
            set
            {
                m_CommonTitleTextList = value;
            }
        }
        public List<int> MoreInfoTitleIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoreInfoTitleIdList;
            }
            set
            {
                m_MoreInfoTitleIdList = value;
            }
        }
        public List<int> MoreInfoContentIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoreInfoContentIdList;
            }
            set
            {
                m_MoreInfoContentIdList = value;
            }
        }
        public bool bFullPanel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_bFullPanel;
            }
            set
            {
                m_bFullPanel = value;
            }
        }
        public bool OpenUILight
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenUILight;
            }
            set
            {
                m_OpenUILight = value;
            }
        }

        /// <summary>
        /// Fills the entry from one tab-separated row. The eager branch needs at least 95 columns
        /// and throws IndexOutOfRangeException at the first missing index.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Delayed mode parses only the text before the first tab. A row with no tab gives
                // IndexOf -1, and Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty columns, so two adjacent tabs still count as a column and every
            // fixed index below stays aligned with the table layout.
            string[] sArray = dataRow.Split('\t');
            m_Id = int.Parse(sArray[0]);
            m_Name = sArray[1];
            m_Path = sArray[2];
            // Numeric columns must hold integer text. int.Parse throws FormatException on empty or
            // non-numeric text, and the fields assigned before that column keep their values.
            m_Type = int.Parse(sArray[3]);
            m_GroupName = sArray[4];
            // The comparison ignores case: "true", "True" and "TRUE" give true. Any other text,
            // including "1" or an empty cell, gives false. Every bool column in this row uses the
            // same rule.
            m_IsMainAsset = sArray[5].ToUpper().Equals("TRUE") ? true : false;
            m_DestroyOnUnload = sArray[6].ToUpper().Equals("TRUE") ? true : false;
            m_Layer = int.Parse(sArray[7]);
            m_BlurBg = sArray[8].ToUpper().Equals("TRUE") ? true : false;
            m_AnimationType = int.Parse(sArray[9]);
            m_IsShowJuHua = sArray[10].ToUpper().Equals("TRUE") ? true : false;
            m_NoShowSceneId = int.Parse(sArray[11]);
            m_DiamondTabCount = int.Parse(sArray[12]);
            // Group k, for k from 0 to 9, starts at column 13 + 8k. Its columns hold, in order:
            // default sprite, select sprite, label, description, function id, common title,
            // more-info title id and more-info content id. For k = 2 that is columns 29 through
            // 36, matching the third block below.
            m_DiamondTabDefaultSpriteList.Add(sArray[13]);
            m_DiamondTabSelectSpriteList.Add(sArray[14]);
            m_DimondTabLabelList.Add(sArray[15]);
            m_DimondTabDesList.Add(sArray[16]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[17]));
            m_CommonTitleTextList.Add(sArray[18]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[19]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[20]));
            // Second group, starting at 21 = 13 + 8. Within each group only the fifth, seventh and
            // eighth columns are parsed as integers.
            m_DiamondTabDefaultSpriteList.Add(sArray[21]);
            m_DiamondTabSelectSpriteList.Add(sArray[22]);
            m_DimondTabLabelList.Add(sArray[23]);
            m_DimondTabDesList.Add(sArray[24]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[25]));
            m_CommonTitleTextList.Add(sArray[26]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[27]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[28]));
            m_DiamondTabDefaultSpriteList.Add(sArray[29]);
            m_DiamondTabSelectSpriteList.Add(sArray[30]);
            m_DimondTabLabelList.Add(sArray[31]);
            m_DimondTabDesList.Add(sArray[32]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[33]));
            m_CommonTitleTextList.Add(sArray[34]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[35]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[36]));
            m_DiamondTabDefaultSpriteList.Add(sArray[37]);
            m_DiamondTabSelectSpriteList.Add(sArray[38]);
            m_DimondTabLabelList.Add(sArray[39]);
            m_DimondTabDesList.Add(sArray[40]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[41]));
            m_CommonTitleTextList.Add(sArray[42]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[43]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[44]));
            m_DiamondTabDefaultSpriteList.Add(sArray[45]);
            m_DiamondTabSelectSpriteList.Add(sArray[46]);
            m_DimondTabLabelList.Add(sArray[47]);
            m_DimondTabDesList.Add(sArray[48]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[49]));
            m_CommonTitleTextList.Add(sArray[50]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[51]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[52]));
            m_DiamondTabDefaultSpriteList.Add(sArray[53]);
            m_DiamondTabSelectSpriteList.Add(sArray[54]);
            m_DimondTabLabelList.Add(sArray[55]);
            m_DimondTabDesList.Add(sArray[56]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[57]));
            m_CommonTitleTextList.Add(sArray[58]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[59]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[60]));
            m_DiamondTabDefaultSpriteList.Add(sArray[61]);
            m_DiamondTabSelectSpriteList.Add(sArray[62]);
            m_DimondTabLabelList.Add(sArray[63]);
            m_DimondTabDesList.Add(sArray[64]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[65]));
            m_CommonTitleTextList.Add(sArray[66]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[67]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[68]));
            m_DiamondTabDefaultSpriteList.Add(sArray[69]);
            m_DiamondTabSelectSpriteList.Add(sArray[70]);
            m_DimondTabLabelList.Add(sArray[71]);
            m_DimondTabDesList.Add(sArray[72]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[73]));
            m_CommonTitleTextList.Add(sArray[74]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[75]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[76]));
            m_DiamondTabDefaultSpriteList.Add(sArray[77]);
            m_DiamondTabSelectSpriteList.Add(sArray[78]);
            m_DimondTabLabelList.Add(sArray[79]);
            m_DimondTabDesList.Add(sArray[80]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[81]));
            m_CommonTitleTextList.Add(sArray[82]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[83]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[84]));
            // Last group, k = 9, spans columns 85 through 92. After it, each of the eight lists
            // holds ten entries.
            m_DiamondTabDefaultSpriteList.Add(sArray[85]);
            m_DiamondTabSelectSpriteList.Add(sArray[86]);
            m_DimondTabLabelList.Add(sArray[87]);
            m_DimondTabDesList.Add(sArray[88]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[89]));
            m_CommonTitleTextList.Add(sArray[90]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[91]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[92]));
            // Adding or removing a list group shifts these two indexes by eight, and Init must be
            // changed in the same way.
            m_bFullPanel = sArray[93].ToUpper().Equals("TRUE") ? true : false;
            m_OpenUILight = sArray[94].ToUpper().Equals("TRUE") ? true : false;
            // Set only after every column has parsed, so an exception above leaves the flag false.
            mIsInit = true;
        }


        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init, which resets it to
        /// empty.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Returns the eagerly parsed Id, so calling it does not force the remaining 94 columns to
        /// be parsed.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Needs the row stored by a delayed Load. Column 0 is skipped because Load already parsed
        /// Id from it, and every other index matches the eager branch.
        /// </summary>
        private void Init()
        {
            string[] sArray = dataRow.Split('\t');
            m_Name = sArray[1];
            m_Path = sArray[2];
            m_Type = int.Parse(sArray[3]);
            m_GroupName = sArray[4];
            m_IsMainAsset = sArray[5].ToUpper().Equals("TRUE") ? true : false;
            m_DestroyOnUnload = sArray[6].ToUpper().Equals("TRUE") ? true : false;
            m_Layer = int.Parse(sArray[7]);
            m_BlurBg = sArray[8].ToUpper().Equals("TRUE") ? true : false;
            m_AnimationType = int.Parse(sArray[9]);
            m_IsShowJuHua = sArray[10].ToUpper().Equals("TRUE") ? true : false;
            m_NoShowSceneId = int.Parse(sArray[11]);
            m_DiamondTabCount = int.Parse(sArray[12]);
            // The same ten groups as in Load, appended to whatever lists the fields hold at this
            // point.
            m_DiamondTabDefaultSpriteList.Add(sArray[13]);
            m_DiamondTabSelectSpriteList.Add(sArray[14]);
            m_DimondTabLabelList.Add(sArray[15]);
            m_DimondTabDesList.Add(sArray[16]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[17]));
            m_CommonTitleTextList.Add(sArray[18]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[19]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[20]));
            m_DiamondTabDefaultSpriteList.Add(sArray[21]);
            m_DiamondTabSelectSpriteList.Add(sArray[22]);
            m_DimondTabLabelList.Add(sArray[23]);
            m_DimondTabDesList.Add(sArray[24]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[25]));
            m_CommonTitleTextList.Add(sArray[26]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[27]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[28]));
            m_DiamondTabDefaultSpriteList.Add(sArray[29]);
            m_DiamondTabSelectSpriteList.Add(sArray[30]);
            m_DimondTabLabelList.Add(sArray[31]);
            m_DimondTabDesList.Add(sArray[32]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[33]));
            m_CommonTitleTextList.Add(sArray[34]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[35]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[36]));
            m_DiamondTabDefaultSpriteList.Add(sArray[37]);
            m_DiamondTabSelectSpriteList.Add(sArray[38]);
            m_DimondTabLabelList.Add(sArray[39]);
            m_DimondTabDesList.Add(sArray[40]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[41]));
            m_CommonTitleTextList.Add(sArray[42]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[43]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[44]));
            m_DiamondTabDefaultSpriteList.Add(sArray[45]);
            m_DiamondTabSelectSpriteList.Add(sArray[46]);
            m_DimondTabLabelList.Add(sArray[47]);
            m_DimondTabDesList.Add(sArray[48]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[49]));
            m_CommonTitleTextList.Add(sArray[50]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[51]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[52]));
            m_DiamondTabDefaultSpriteList.Add(sArray[53]);
            m_DiamondTabSelectSpriteList.Add(sArray[54]);
            m_DimondTabLabelList.Add(sArray[55]);
            m_DimondTabDesList.Add(sArray[56]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[57]));
            m_CommonTitleTextList.Add(sArray[58]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[59]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[60]));
            m_DiamondTabDefaultSpriteList.Add(sArray[61]);
            m_DiamondTabSelectSpriteList.Add(sArray[62]);
            m_DimondTabLabelList.Add(sArray[63]);
            m_DimondTabDesList.Add(sArray[64]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[65]));
            m_CommonTitleTextList.Add(sArray[66]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[67]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[68]));
            m_DiamondTabDefaultSpriteList.Add(sArray[69]);
            m_DiamondTabSelectSpriteList.Add(sArray[70]);
            m_DimondTabLabelList.Add(sArray[71]);
            m_DimondTabDesList.Add(sArray[72]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[73]));
            m_CommonTitleTextList.Add(sArray[74]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[75]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[76]));
            m_DiamondTabDefaultSpriteList.Add(sArray[77]);
            m_DiamondTabSelectSpriteList.Add(sArray[78]);
            m_DimondTabLabelList.Add(sArray[79]);
            m_DimondTabDesList.Add(sArray[80]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[81]));
            m_CommonTitleTextList.Add(sArray[82]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[83]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[84]));
            m_DiamondTabDefaultSpriteList.Add(sArray[85]);
            m_DiamondTabSelectSpriteList.Add(sArray[86]);
            m_DimondTabLabelList.Add(sArray[87]);
            m_DimondTabDesList.Add(sArray[88]);
            m_DimondTabFunctionIdList.Add(int.Parse(sArray[89]));
            m_CommonTitleTextList.Add(sArray[90]);
            m_MoreInfoTitleIdList.Add(int.Parse(sArray[91]));
            m_MoreInfoContentIdList.Add(int.Parse(sArray[92]));
            // Kept in step with the eager branch: these indexes must match Load, or the two load
            // modes fill the fields differently.
            m_bFullPanel = sArray[93].ToUpper().Equals("TRUE") ? true : false;
            m_OpenUILight = sArray[94].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
            // Releases the raw text once it is parsed. The flag set above keeps the getters from
            // calling Init again.
            dataRow = string.Empty;
        }
    }
}
