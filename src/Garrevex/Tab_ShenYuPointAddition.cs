/*
 * Holds one four-column tab-separated row. ID is parsed immediately in both modes. Count, ImpactID
 * and AttrAdd are parsed either in Load or, when DataProvider.IsDelayLoad is set, on the first
 * read of any of them via Init, which parses the stored row once and then clears it.
 */
using System;
namespace Garrevex
{
    public class Tab_ShenYuPointAddition : IDataUnit
    {
        int m_ID;
        int m_Count;
        int m_ImpactID;
        int m_AttrAdd;
        bool mIsInit = false;
        string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Count { get { if (!mIsInit){ Init(); } return m_Count; } set { m_Count = value; } }
        public int ImpactID { get { if (!mIsInit){ Init(); } return m_ImpactID; } set { m_ImpactID = value; } }
        public int AttrAdd { get { if (!mIsInit){ Init(); } return m_AttrAdd; } set { m_AttrAdd = value; } }

        public void Load(string dataRow)
        {
			if(DataProvider.IsDelayLoad)
			{
			    this.dataRow = dataRow;
				// A row without a tab makes IndexOf return -1, so Substring throws here. In the
				// eager path, a short row fails instead when a missing index is read.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            var datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_Count = int.Parse(datas[1]);
            m_ImpactID = int.Parse(datas[2]);
            m_AttrAdd = int.Parse(datas[3]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_Count = int.Parse(datas[1]);
            m_ImpactID = int.Parse(datas[2]);
            m_AttrAdd = int.Parse(datas[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
