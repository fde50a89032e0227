/*
 * Turns one tab-separated row of sixteen columns into a level record: an ID, experience, a title
 * string, eight integer IDs, two model pairs and a final integer. Load parses every column at
 * once, unless DataProvider.IsDelayLoad is set. In that case only column 0 is read, and the raw
 * row is kept. The first read of any other property then calls Init, which parses columns 1 to 15,
 * marks the record parsed and releases the row. Tab_VIPPowerProvider is declared over this type
 * through DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// VIP表
    /// </summary>
    public class Tab_VIPPower : IDataUnit
    {
        /// <summary>
        /// 等级
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// 经验
        /// </summary>
        public int Exp
        {
            // Every getter below except ID's checks mIsInit first. One read therefore fills all
            // fields from the stored row.
            get
            {
                if (!mIsInit) { Init(); }
                return m_Exp;
            }
            set { m_Exp = value; }
        }
        /// <summary>
        /// vip等级
        /// </summary>
        public string VIPTitle
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_VIPTitle;
            }
            set { m_VIPTitle = value; }
        }
        /// <summary>
        /// 当前是VIPX文本开始
        /// </summary>
        public int StartStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_StartStrID;
            }
            set { m_StartStrID = value; }
        }
        /// <summary>
        /// 当前是VIPX文本结束
        /// </summary>
        public int EndStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_EndStrID;
            }
            set { m_EndStrID = value; }
        }
        /// <summary>
        /// 还没开通VIPX文本开始
        /// </summary>
        public int NoStartStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_NoStartStrID;
            }
            set { m_NoStartStrID = value; }
        }
        /// <summary>
        /// 还没开通VIPX文本结束
        /// </summary>
        public int NoEndStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_NoEndStrID;
            }
            set { m_NoEndStrID = value; }
        }
        /// <summary>
        /// 激活效果
        /// </summary>
        public int ImpactId
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ImpactId;
            }
            set { m_ImpactId = value; }
        }
        /// <summary>
        /// 称号
        /// </summary>
        public int TitleId
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_TitleId;
            }
            set { m_TitleId = value; }
        }
        /// <summary>
        /// 招财符去激活文本开始
        /// </summary>
        public int ActivateStartStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ActivateStartStrID;
            }
            set { m_ActivateStartStrID = value; }
        }
        /// <summary>
        /// 招财符去激活文本结束
        /// </summary>
        public int ActivateEndStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ActivateEndStrID;
            }
            set { m_ActivateEndStrID = value; }
        }
        /// <summary>
        /// 显示模型类型
        /// </summary>
        public List<int> ShowModelList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ShowModelList;
            }
            set { m_ShowModelList = value; }
        }
        /// <summary>
        /// 模型属性类型
        /// </summary>
        public List<int> ModelTypeList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ModelTypeList;
            }
            set { m_ModelTypeList = value; }
        }
        /// <summary>
        /// 对应充值索引
        /// </summary>
        public int RMBID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_RMBID;
            }
            set { m_RMBID = value; }
        }

        /// <summary>
        /// Requires at least sixteen columns. A shorter row throws IndexOutOfRangeException, and a
        /// non-integer numeric cell throws FormatException. Columns after 15 are ignored.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the prefix before the first tab is parsed. For "9\t100\t..." this gives ID
                // 9. A row without a tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_Exp = int.Parse(datas[1]);
            // The title is stored as the raw column text, not parsed.
            m_VIPTitle = datas[2];
            m_StartStrID = int.Parse(datas[3]);
            m_EndStrID = int.Parse(datas[4]);
            m_NoStartStrID = int.Parse(datas[5]);
            m_NoEndStrID = int.Parse(datas[6]);
            m_ImpactId = int.Parse(datas[7]);
            m_TitleId = int.Parse(datas[8]);
            m_ActivateStartStrID = int.Parse(datas[9]);
            m_ActivateEndStrID = int.Parse(datas[10]);
            // Columns 11 to 14 alternate model entry and type, so ShowModelList[k] and
            // ModelTypeList[k] form one pair. Columns 11 and 12 give index 0; columns 13 and 14
            // give index 1.
            m_ShowModelList.Add(int.Parse(datas[11]));
            m_ModelTypeList.Add(int.Parse(datas[12]));
            m_ShowModelList.Add(int.Parse(datas[13]));
            m_ModelTypeList.Add(int.Parse(datas[14]));
            // Column 15 is the last one read.
            m_RMBID = int.Parse(datas[15]);

            // Once this is set, later getter calls return fields directly and never reach Init.
            mIsInit = true;
        }

        /// <summary>
        /// Reads ID, whose getter skips Init, so getting an id leaves a delayed row unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors Load's eager branch for columns 1 to 15. Column 0 is not needed here because
        /// Load always stores the ID first.
        /// </summary>
        private void Init()
        {
            string[] datas = dataRow.Split('\t');
            m_Exp = int.Parse(datas[1]);
            m_VIPTitle = datas[2];
            m_StartStrID = int.Parse(datas[3]);
            m_EndStrID = int.Parse(datas[4]);
            m_NoStartStrID = int.Parse(datas[5]);
            m_NoEndStrID = int.Parse(datas[6]);
            m_ImpactId = int.Parse(datas[7]);
            m_TitleId = int.Parse(datas[8]);
            m_ActivateStartStrID = int.Parse(datas[9]);
            m_ActivateEndStrID = int.Parse(datas[10]);
            m_ShowModelList.Add(int.Parse(datas[11]));
            m_ModelTypeList.Add(int.Parse(datas[12]));
            m_ShowModelList.Add(int.Parse(datas[13]));
            m_ModelTypeList.Add(int.Parse(datas[14]));
            m_RMBID = int.Parse(datas[15]);

            mIsInit = true;
            // Clears the stored text after parsing. The two model lists are only appended to, so
            // mIsInit must keep Init from running a second time.
            dataRow = string.Empty;
        }

        int m_ID;
        int m_Exp;
        string m_VIPTitle;
        int m_StartStrID;
        int m_EndStrID;
        int m_NoStartStrID;
        int m_NoEndStrID;
        int m_ImpactId;
        int m_TitleId;
        int m_ActivateStartStrID;
        int m_ActivateEndStrID;
        List<int> m_ShowModelList = new List<int>();
        List<int> m_ModelTypeList = new List<int>();
        int m_RMBID;
        /// <summary>
        /// Set by either parse path. It is the only guard the getters use.
        /// </summary>
        bool mIsInit;
        string dataRow = string.Empty;

    }

    /// <summary>
    /// Tab_VIPPowerLoader
    /// </summary>	
    public class Tab_VIPPowerProvider : DataInstance<Tab_VIPPower>
    {

    }
}
