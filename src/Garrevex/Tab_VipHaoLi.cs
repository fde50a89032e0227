/*
 * Turns one tab-separated row of forty-seven columns into a record with a name, one effect entry,
 * icon data, six items with six counts, four tasks, four reward pairs and a final integer. Load
 * parses all columns at once, unless DataProvider.IsDelayLoad is set. In that case it keeps the
 * raw row and parses only the ID. The first read of any other property then calls Init, which
 * fills the remaining fields from the stored row and discards it. Several lists are filled in
 * parallel, so equal indices across them describe the same item, task or reward.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 高级福利
    /// </summary>
    public class Tab_VipHaoLi : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // As with every getter below except ID's, one read parses the whole stored row, so the
            // rest of the fields become available together.
            get
            {
                if (!mIsInit) { Init(); }
                return m_Name;
            }
            set { m_Name = value; }
        }
        /// <summary>
        /// 特效资源组(第一个为主特效，其余的为附加特效)
        /// </summary>
        public List<int> ResPathList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ResPathList;
            }
            set { m_ResPathList = value; }
        }
        /// <summary>
        /// 图标路径
        /// </summary>
        public string IconPath
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_IconPath;
            }
            set { m_IconPath = value; }
        }
        /// <summary>
        /// 图标宽度
        /// </summary>
        public int IconWidth
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_IconWidth;
            }
            set { m_IconWidth = value; }
        }
        /// <summary>
        /// 图标高度
        /// </summary>
        public int IconHeight
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_IconHeight;
            }
            set { m_IconHeight = value; }
        }
        /// <summary>
        /// 6个物品ID
        /// </summary>
        public List<int> ItemIdList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ItemIdList;
            }
            set { m_ItemIdList = value; }
        }
        /// <summary>
        /// 6个物品数量
        /// </summary>
        public List<int> NumberList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_NumberList;
            }
            set { m_NumberList = value; }
        }
        /// <summary>
        /// 任务描述
        /// </summary>
        public List<string> TaskList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_TaskList;
            }
            set { m_TaskList = value; }
        }
        /// <summary>
        /// 任务类型(1为区域解锁,2为货币消耗,3为地宫补给系数达标,4为通关地宫)
        /// </summary>
        public List<int> TaskTypList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_TaskTypList;
            }
            set { m_TaskTypList = value; }
        }
        /// <summary>
        /// 任务关联(任意填写)
        /// </summary>
        public List<int> TaskItemList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_TaskItemList;
            }
            set { m_TaskItemList = value; }
        }
        /// <summary>
        /// 定位界面
        /// </summary>
        public List<int> UiInfoIdList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_UiInfoIdList;
            }
            set { m_UiInfoIdList = value; }
        }
        /// <summary>
        /// 定位参数
        /// </summary>
        public List<int> ParamIdList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ParamIdList;
            }
            set { m_ParamIdList = value; }
        }
        /// <summary>
        /// 奖励ID
        /// </summary>
        public List<int> RewardIDList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_RewardIDList;
            }
            set { m_RewardIDList = value; }
        }
        /// <summary>
        /// 奖励数量
        /// </summary>
        public List<int> RewardNumberList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_RewardNumberList;
            }
            set { m_RewardNumberList = value; }
        }
        /// <summary>
        /// C端模型战力
        /// </summary>
        public int Power
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_Power;
            }
            set { m_Power = value; }
        }

        /// <summary>
        /// Needs at least forty-seven columns, up to index 46. A shorter row throws
        /// IndexOutOfRangeException, and a non-integer numeric cell throws FormatException. Text
        /// columns are taken as they are.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab, so "21\t..." yields ID 21. A row
                // lacking any tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

	        string[] datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			// Name and IconPath are kept as raw column text.
			m_Name = datas[1];
			// Only column 2 is read into this list, so it always ends with exactly one entry.
			m_ResPathList.Add(int.Parse(datas[2]));
			m_IconPath = datas[3];
			m_IconWidth = int.Parse(datas[4]);
			m_IconHeight = int.Parse(datas[5]);
			// Unlike the paired lists elsewhere, these are two separate blocks. Columns 6 to 11
			// are the six item IDs and columns 12 to 17 the six counts. ItemIdList[k] matches
			// NumberList[k], which comes from column k + 12.
			m_ItemIdList.Add(int.Parse(datas[6]));
			m_ItemIdList.Add(int.Parse(datas[7]));
			m_ItemIdList.Add(int.Parse(datas[8]));
			m_ItemIdList.Add(int.Parse(datas[9]));
			m_ItemIdList.Add(int.Parse(datas[10]));
			m_ItemIdList.Add(int.Parse(datas[11]));
			m_NumberList.Add(int.Parse(datas[12]));
			m_NumberList.Add(int.Parse(datas[13]));
			m_NumberList.Add(int.Parse(datas[14]));
			m_NumberList.Add(int.Parse(datas[15]));
			m_NumberList.Add(int.Parse(datas[16]));
			m_NumberList.Add(int.Parse(datas[17]));
			// Tasks take five columns each, starting at 18, 23, 28 and 33. Each block adds one
			// entry to TaskList, TaskTypList, TaskItemList, UiInfoIdList and ParamIdList, so index
			// k in all five lists is the same task. Task k starts at column 18 + 5k; task 2, for
			// example, starts at column 28.
			m_TaskList.Add(datas[18]);
			m_TaskTypList.Add(int.Parse(datas[19]));
			m_TaskItemList.Add(int.Parse(datas[20]));
			m_UiInfoIdList.Add(int.Parse(datas[21]));
			m_ParamIdList.Add(int.Parse(datas[22]));
			// The second task block reads columns 23 to 27, in the same order as the first.
			m_TaskList.Add(datas[23]);
			m_TaskTypList.Add(int.Parse(datas[24]));
			m_TaskItemList.Add(int.Parse(datas[25]));
			m_UiInfoIdList.Add(int.Parse(datas[26]));
			m_ParamIdList.Add(int.Parse(datas[27]));
			m_TaskList.Add(datas[28]);
			m_TaskTypList.Add(int.Parse(datas[29]));
			m_TaskItemList.Add(int.Parse(datas[30]));
			m_UiInfoIdList.Add(int.Parse(datas[31]));
			m_ParamIdList.Add(int.Parse(datas[32]));
			m_TaskList.Add(datas[33]);
			m_TaskTypList.Add(int.Parse(datas[34]));
			m_TaskItemList.Add(int.Parse(datas[35]));
			m_UiInfoIdList.Add(int.Parse(datas[36]));
			m_ParamIdList.Add(int.Parse(datas[37]));
			// Columns 38 to 45 alternate reward ID and count, giving four pairs. RewardIDList[k]
			// is column 38 + 2k and RewardNumberList[k] is column 39 + 2k.
			m_RewardIDList.Add(int.Parse(datas[38]));
			m_RewardNumberList.Add(int.Parse(datas[39]));
			m_RewardIDList.Add(int.Parse(datas[40]));
			m_RewardNumberList.Add(int.Parse(datas[41]));
			m_RewardIDList.Add(int.Parse(datas[42]));
			m_RewardNumberList.Add(int.Parse(datas[43]));
			m_RewardIDList.Add(int.Parse(datas[44]));
			m_RewardNumberList.Add(int.Parse(datas[45]));
			// Column 46 is the last column read.
			m_Power = int.Parse(datas[46]);

            // Once this is set, no getter calls Init for this instance.
            mIsInit = true;
        }

        /// <summary>
        /// Reads ID, which never calls Init, so a delayed row stays unparsed when only its id is
        /// wanted.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Must read columns 1 to 46 exactly as Load's eager branch does. Any shift in one layout
        /// has to be repeated in the other.
        /// </summary>
        private void Init()
        {
            string[] datas = dataRow.Split('\t');
            m_Name = datas[1];
            m_ResPathList.Add(int.Parse(datas[2]));
            m_IconPath = datas[3];
            m_IconWidth = int.Parse(datas[4]);
            m_IconHeight = int.Parse(datas[5]);
            m_ItemIdList.Add(int.Parse(datas[6]));
            m_ItemIdList.Add(int.Parse(datas[7]));
            m_ItemIdList.Add(int.Parse(datas[8]));
            m_ItemIdList.Add(int.Parse(datas[9]));
            m_ItemIdList.Add(int.Parse(datas[10]));
            m_ItemIdList.Add(int.Parse(datas[11]));
            m_NumberList.Add(int.Parse(datas[12]));
            m_NumberList.Add(int.Parse(datas[13]));
            m_NumberList.Add(int.Parse(datas[14]));
            m_NumberList.Add(int.Parse(datas[15]));
            m_NumberList.Add(int.Parse(datas[16]));
            m_NumberList.Add(int.Parse(datas[17]));
            m_TaskList.Add(datas[18]);
            m_TaskTypList.Add(int.Parse(datas[19]));
            m_TaskItemList.Add(int.Parse(datas[20]));
            m_UiInfoIdList.Add(int.Parse(datas[21]));
            m_ParamIdList.Add(int.Parse(datas[22]));
            m_TaskList.Add(datas[23]);
            m_TaskTypList.Add(int.Parse(datas[24]));
            m_TaskItemList.Add(int.Parse(datas[25]));
            m_UiInfoIdList.Add(int.Parse(datas[26]));
            m_ParamIdList.Add(int.Parse(datas[27]));
            m_TaskList.Add(datas[28]);
            m_TaskTypList.Add(int.Parse(datas[29]));
            m_TaskItemList.Add(int.Parse(datas[30]));
            m_UiInfoIdList.Add(int.Parse(datas[31]));
            m_ParamIdList.Add(int.Parse(datas[32]));
            m_TaskList.Add(datas[33]);
            m_TaskTypList.Add(int.Parse(datas[34]));
            m_TaskItemList.Add(int.Parse(datas[35]));
            m_UiInfoIdList.Add(int.Parse(datas[36]));
            m_ParamIdList.Add(int.Parse(datas[37]));
            m_RewardIDList.Add(int.Parse(datas[38]));
            m_RewardNumberList.Add(int.Parse(datas[39]));
            m_RewardIDList.Add(int.Parse(datas[40]));
            m_RewardNumberList.Add(int.Parse(datas[41]));
            m_RewardIDList.Add(int.Parse(datas[42]));
            m_RewardNumberList.Add(int.Parse(datas[43]));
            m_RewardIDList.Add(int.Parse(datas[44]));
            m_RewardNumberList.Add(int.Parse(datas[45]));
            m_Power = int.Parse(datas[46]);

            mIsInit = true;
            // Drops the raw row after parsing. All list fields are only appended to, so mIsInit
            // must prevent a second run.
            dataRow = string.Empty;
        }

        int m_ID;
        string m_Name;
        List<int> m_ResPathList = new List<int>();
        string m_IconPath;
        int m_IconWidth;
        int m_IconHeight;
        List<int> m_ItemIdList = new List<int>();
        List<int> m_NumberList = new List<int>();
        List<string> m_TaskList = new List<string>();
        List<int> m_TaskTypList = new List<int>();
        List<int> m_TaskItemList = new List<int>();
        List<int> m_UiInfoIdList = new List<int>();
        List<int> m_ParamIdList = new List<int>();
        List<int> m_RewardIDList = new List<int>();
        List<int> m_RewardNumberList = new List<int>();
        int m_Power;
        /// <summary>
        /// True after either Load's eager branch or Init has parsed every column.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Raw row stored by a delayed Load and read once by Init.
        /// </summary>
        string dataRow = string.Empty;

    }

    /// <summary>
    /// Tab_VipHaoLiLoader
    /// </summary>	
    public class Tab_VipHaoLiProvider : DataInstance<Tab_VipHaoLi>
    {

    }
}
