/*
 * Holds one row of a tab-separated minimap table as typed fields, parsed either at once or on
 * first use. Load always takes the id from the first column. When DataProvider.IsDelayLoad is
 * false, Load splits the row and fills every field; otherwise it only keeps the raw text in
 * dataRow. In the delayed case each getter except Id calls Init on first access, which parses the
 * kept text, sets mIsInit and empties dataRow, so later reads are plain field accesses. Setters
 * write fields directly and never touch mIsInit.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// A row needs at least 26 tab-separated columns, indices 0 to 25. Extra columns are ignored,
    /// and a missing one throws IndexOutOfRangeException.
    /// </summary>
    public class Tab_MiniMap : IDataUnit
    {
        /// <summary>
        /// 用于查找该小地图的ID
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 小地图所属场景
        /// </summary>
        private int m_Scene;

        /// <summary>
        /// 该小地图的名称
        /// </summary>
        private string m_Name;

        /// <summary>
        /// 地图显示类型
        /// </summary>
        private int m_Type;

        private int m_ShowType;

        /// <summary>
        /// 小地图的X坐标
        /// </summary>
        private float m_PosX;

        /// <summary>
        /// 小地图的Z坐标
        /// </summary>
        private float m_PosZ;

        /// <summary>
        /// 小地图中展示的Npc编号
        /// </summary>
        private int m_NpcID;

        /// <summary>
        /// Int from column 8, the column just before the five open/end time pairs.
        /// </summary>
        private int m_OpenType;

        /// <summary>
        /// 小地图开启时间
        /// </summary>
        private List<int> m_OpenTimeList = new List<int>();

        /// <summary>
        /// 小地图结束时间
        /// </summary>
        private List<int> m_EndTimeList = new List<int>();

        /// <summary>
        /// 小地图图标的高度
        /// </summary>
        private float m_PosY;

        private int m_OfflineRewardID;

        /// <summary>
        /// 最低等级
        /// </summary>
        private int m_MinLvl;

        /// <summary>
        /// 最高等级
        /// </summary>
        private int m_MaxLvl;

        /// <summary>
        /// 品质
        /// </summary>
        private int m_Quality;

        /// <summary>
        /// True only when column 24 reads "true" in any letter case; "1", "yes" or an empty cell
        /// give false instead of throwing.
        /// </summary>
        private bool m_IsShowFlyShoe;

        private int m_RefreshLevel;

        /// <summary>
        /// Set by eager Load or by a completed Init. The getters check it, so the row is parsed at
        /// most once when parsing succeeds.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// The only getter that skips Init, because Load sets m_Id in both modes; reading Id or
        /// GetId never parses the rest of a delayed row.
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }

        public int Scene
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_Scene;
            }
            // Setters leave mIsInit false, so under delayed loading a value set before any getter
            // runs is overwritten when Init parses the stored row.
            set
            {
                this.m_Scene = value;
            }
        }

        public string Name
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }

        public int Type
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        public int ShowType
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_ShowType;
            }
            set
            {
                this.m_ShowType = value;
            }
        }

        public float PosX
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_PosX;
            }
            set
            {
                this.m_PosX = value;
            }
        }

        public float PosZ
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_PosZ;
            }
            set
            {
                this.m_PosZ = value;
            }
        }

        public int NpcID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_NpcID;
            }
            set
            {
                this.m_NpcID = value;
            }
        }

        public int OpenType
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_OpenType;
            }
            set
            {
                this.m_OpenType = value;
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made through it are seen by every later
        /// reader.
        /// </summary>
        public List<int> OpenTimeList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_OpenTimeList;
            }
            // A list assigned before the first getter under delayed loading receives the five
            // values that Init appends.
            set
            {
                this.m_OpenTimeList = value;
            }
        }

        public List<int> EndTimeList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_EndTimeList;
            }
            set
            {
                this.m_EndTimeList = value;
            }
        }

        /// <summary>
        /// Read from column 19, after the ten time columns, not beside PosX and PosZ in columns 5
        /// and 6.
        /// </summary>
        public float PosY
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_PosY;
            }
            set
            {
                this.m_PosY = value;
            }
        }

        public int OfflineRewardID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_OfflineRewardID;
            }
            set
            {
                this.m_OfflineRewardID = value;
            }
        }

        public int MinLvl
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_MinLvl;
            }
            set
            {
                this.m_MinLvl = value;
            }
        }

        public int MaxLvl
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_MaxLvl;
            }
            set
            {
                this.m_MaxLvl = value;
            }
        }

        public int Quality
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_Quality;
            }
            set
            {
                this.m_Quality = value;
            }
        }

        public bool IsShowFlyShoe
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_IsShowFlyShoe;
            }
            set
            {
                this.m_IsShowFlyShoe = value;
            }
        }

        public int RefreshLevel
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }

                return this.m_RefreshLevel;
            }
            set
            {
                this.m_RefreshLevel = value;
            }
        }

        /// <summary>
        /// Raw row text, non-empty only between a delayed Load and the first Init; eager Load never
        /// stores it.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            // The delayed path parses only the text before the first tab, so "1203\t5\t..." gives
            // m_Id 1203. A row with no tab makes IndexOf return -1 and Substring throw. Bad values
            // in later columns surface on the first getter instead of here.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                //获取编号
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Splitting keeps empty cells, so an empty int column throws FormatException rather
            // than shifting later columns. Floats use the invariant culture, so "12.5" reads with
            // a dot as decimal separator on any locale.
            string[] dataArray = dataRow.Split('\t');
            this.m_Id = int.Parse(dataArray[0]);
            this.m_Scene = int.Parse(dataArray[1]);
            this.m_Name = dataArray[2];
            this.m_Type = int.Parse(dataArray[3]);
            this.m_ShowType = int.Parse(dataArray[4]);
            this.m_PosX = float.Parse(dataArray[5], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(dataArray[6], CultureInfo.InvariantCulture);
            this.m_NpcID = int.Parse(dataArray[7]);
            this.m_OpenType = int.Parse(dataArray[8]);
            // Columns 9 to 18 alternate open and end times, each appended in order. Columns
            // holding 1, 2, ..., 10 give OpenTimeList [1,3,5,7,9] and EndTimeList [2,4,6,8,10],
            // with index i of both lists forming one pair. A second Load on the same instance
            // appends five more values to each list.
            this.m_OpenTimeList.Add(int.Parse(dataArray[9]));
            this.m_EndTimeList.Add(int.Parse(dataArray[10]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[11]));
            this.m_EndTimeList.Add(int.Parse(dataArray[12]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[13]));
            this.m_EndTimeList.Add(int.Parse(dataArray[14]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[15]));
            this.m_EndTimeList.Add(int.Parse(dataArray[16]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[17]));
            this.m_EndTimeList.Add(int.Parse(dataArray[18]));
            this.m_PosY = float.Parse(dataArray[19], CultureInfo.InvariantCulture);
            this.m_OfflineRewardID = int.Parse(dataArray[20]);
            this.m_MinLvl = int.Parse(dataArray[21]);
            this.m_MaxLvl = int.Parse(dataArray[22]);
            this.m_Quality = int.Parse(dataArray[23]);
            this.m_IsShowFlyShoe = (dataArray[24].ToUpper().Equals("TRUE") ? true : false);
            this.m_RefreshLevel = int.Parse(dataArray[25]);

            this.mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses the text kept by delayed Load with the same column mapping as Load, skipping
        /// column 0 because m_Id is already set. A table column that is added or moved must be
        /// changed here and in Load alike. If Load was never called, dataRow is empty and reading
        /// column 1 throws.
        /// </summary>
        private void Init()
        {
            string[] dataArray = dataRow.Split('\t');
            m_Scene = int.Parse(dataArray[1]);
            m_Name = dataArray[2];
            m_Type = int.Parse(dataArray[3]);
            m_ShowType = int.Parse(dataArray[4]);


            this.m_PosX = float.Parse(dataArray[5], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(dataArray[6], CultureInfo.InvariantCulture);
            this.m_NpcID = int.Parse(dataArray[7]);
            this.m_OpenType = int.Parse(dataArray[8]);
            this.m_OpenTimeList.Add(int.Parse(dataArray[9]));
            this.m_EndTimeList.Add(int.Parse(dataArray[10]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[11]));
            this.m_EndTimeList.Add(int.Parse(dataArray[12]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[13]));
            this.m_EndTimeList.Add(int.Parse(dataArray[14]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[15]));
            this.m_EndTimeList.Add(int.Parse(dataArray[16]));
            this.m_OpenTimeList.Add(int.Parse(dataArray[17]));
            this.m_EndTimeList.Add(int.Parse(dataArray[18]));
            this.m_PosY = float.Parse(dataArray[19], CultureInfo.InvariantCulture);
            this.m_OfflineRewardID = int.Parse(dataArray[20]);
            this.m_MinLvl = int.Parse(dataArray[21]);
            this.m_MaxLvl = int.Parse(dataArray[22]);
            this.m_Quality = int.Parse(dataArray[23]);
            this.m_IsShowFlyShoe = (dataArray[24].ToUpper().Equals("TRUE") ? true : false);
            this.m_RefreshLevel = int.Parse(dataArray[25]);

            // Reached only after every column has parsed. If one throws, the flag stays false and
            // the next getter runs Init again, appending to lists that may already be partly
            // filled.
            this.mIsInit = true;
            // Drops the stored text; the flag set just above keeps Init from ever splitting this
            // empty string.
            dataRow = string.Empty;
        }
    }
}
