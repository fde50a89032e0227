/*
 * Holds one tab-separated row of a purchase-cost table: an ID, a cost type and a cost amount for
 * each purchase. Load either parses all three columns at once or, when DataProvider.IsDelayLoad is
 * true, keeps the raw row and parses only the leading ID. The first read of CostMoneyType or
 * CostMoneyValue then calls Init, which parses the remaining columns once.
 */
using System;
using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 神魔疆域购买次数消耗表
    /// </summary>
    public class Tab_ShenMoJiangYuBuyTimesCost : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }/// <summary>
        /// 消耗类型，参取(itemType），只能是正式货币：源石、灵石、铜钱，道具按使用吧填
        /// </summary>
        private int m_CostMoneyType;

        public int CostMoneyType
        {
            // A value assigned through a setter before this first read is overwritten when Init
            // parses the stored row, because the setters leave mIsInit false.
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostMoneyType;
            }
            set { m_CostMoneyType = value; }
        }/// <summary>
        /// 单次购买消耗金额
        /// </summary>
        private int m_CostMoneyValue;

        public int CostMoneyValue
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostMoneyValue;
            }
            set { m_CostMoneyValue = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "7\t1\t50" gives 7; a row without a
                // tab makes IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] _tableContents = dataRow.Split('\t');
            m_ID = int.Parse(_tableContents[0]);
            m_CostMoneyType = int.Parse(_tableContents[1]);
            m_CostMoneyValue = int.Parse(_tableContents[2]);
            mIsInit = true;
            
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 延迟加载
        /// </summary>
        private void Init()
        {
            string[] _tableContents = dataRow.Split('\t');
            m_CostMoneyType = int.Parse(_tableContents[1]);
            m_CostMoneyValue = int.Parse(_tableContents[2]);

            mIsInit = true;
            dataRow = string.Empty;
        }

        private string dataRow = string.Empty;

        private bool mIsInit;
    }
}
