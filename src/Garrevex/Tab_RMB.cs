/*
 * Holds one row of a tab-separated shop table with 58 columns and parses it either at once or on
 * first read. Load either splits the whole row into the fields and lists right away, or, when
 * DataProvider.IsDelayLoad is set, keeps the raw row and parses only the ID from its first column.
 * In the delayed case every getter except ID calls Init on first use. Init splits the stored row,
 * fills the same fields from the same column indices, sets mIsInit and drops the row text. Lists
 * are built by appending fixed groups of columns, so each list ends with a fixed length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Implements IDataUnit through Load and GetId. Load and Init both index the same column
    /// positions, so adding or moving a column means editing both parsers at the same index.
    /// </summary>
    public class Tab_RMB : IDataUnit
    {
        /// <summary>
        /// Forwards to the static Instance of DataInstance&lt;Tab_RMB&gt;, so callers can reach it
        /// through this type's name.
        /// </summary>
        public static DataInstance<Tab_RMB> Instance
        {
            get { return DataInstance<Tab_RMB>.Instance; }
        }

        #region  Definition

        private int m_ID;
        private string m_Name;
        private int m_PriceSDK;
        private int m_Price;
        private float m_PriceUS;
        private int m_CostZaldaRa;
        private string m_PlatformProductId;
        private string m_AOSProductId;
        private string m_AOS9SProductId;
        private string m_WEBProductId;
        private string m_Icon;
        private int m_ShopId;
        private int m_RefreshType;
        private int m_LimitValue;
        private int m_LastGiftId;
        private int m_MDId;
        private int m_Mark;
        private int m_MailId;
        private long m_OnSaleTime;
        private long m_OffSaleTime;
        private int m_ShowVipLimit;
        private int m_ShowLevelLimit;
        private int m_BuyVipLimit;
        private int m_BuyLevelLimit;
        private int m_ShowVipLimitMax;
        private int m_ShowLevelLimitMax;
        private int m_OldMoney;
        private int m_RealValue;
        private int m_YuanBao;
        private int m_ZaldaRa;
        private int m_MenPaiItemCount;
        private int m_ItemYuanBaoId;
        private int m_ItemYuanBaoCount;
        private int m_OpenServiceDayAct;
        private int m_EndServiceDayAct;
        private int m_TaiGuYiBaoId;
        private int m_ChannelType;
        private int m_IsCanVoucherUse;
        private int m_IsCanVoucherLimitUse;

        /// <summary>
        /// The five lists start empty and are filled only by appending in Load or Init. After one
        /// parse, MoneyTypeList and BindYuanBaoList hold three values each, MenPaiItemIdList holds
        /// five, and ItemIdList and ItemCountList hold four each.
        /// </summary>
        private List<int> m_MoneyTypeList = new List<int>();
        private List<int> m_BindYuanBaoList = new List<int>();
        private List<int> m_MenPaiItemIdList = new List<int>();
        private List<int> m_ItemIdList = new List<int>();
        private List<int> m_ItemCountList = new List<int>();

        #endregion

        #region Methods

        /// <summary>
        /// ID never triggers Init because Load parses it eagerly in both modes, so reading it is
        /// cheap and leaves a delayed row unparsed.
        /// </summary>
        public int ID { get => m_ID; set => m_ID = value; }
        /// <summary>
        /// Every getter below runs Init once while the row is still unparsed. The setters write the
        /// field without setting mIsInit, so under delayed load a value set before any getter is
        /// overwritten when the first getter parses the row.
        /// </summary>
        public string Name { get { if (!mIsInit) { Init(); } return m_Name; } set => m_Name = value; }
        public int PriceSDK { get { if (!mIsInit) { Init(); } return m_PriceSDK; } set => m_PriceSDK = value; }
        public int Price { get { if (!mIsInit) { Init(); } return m_Price; } set => m_Price = value; }
        public float PriceUS { get { if (!mIsInit) { Init(); } return m_PriceUS; } set => m_PriceUS = value; }
        public int CostZaldaRa { get { if (!mIsInit) { Init(); } return m_CostZaldaRa; } set => m_CostZaldaRa = value; }
        public string PlatformProductId { get { if (!mIsInit) { Init(); } return m_PlatformProductId; } set => m_PlatformProductId = value; }
        public string AOSProductId { get { if (!mIsInit) { Init(); } return m_AOSProductId; } set => m_AOSProductId = value; }
        public string AOS9SProductId { get { if (!mIsInit) { Init(); } return m_AOS9SProductId; } set => m_AOS9SProductId = value; }
        public string WEBProductId { get { if (!mIsInit) { Init(); } return m_WEBProductId; } set => m_WEBProductId = value; }
        public string Icon { get { if (!mIsInit) { Init(); } return m_Icon; } set => m_Icon = value; }
        public int ShopId { get { if (!mIsInit) { Init(); } return m_ShopId; } set => m_ShopId = value; }
        public int RefreshType { get { if (!mIsInit) { Init(); } return m_RefreshType; } set => m_RefreshType = value; }
        public int LimitValue { get { if (!mIsInit) { Init(); } return m_LimitValue; } set => m_LimitValue = value; }
        public int LastGiftId { get { if (!mIsInit) { Init(); } return m_LastGiftId; } set => m_LastGiftId = value; }
        public int MDId { get { if (!mIsInit) { Init(); } return m_MDId; } set => m_MDId = value; }
        public int Mark { get { if (!mIsInit) { Init(); } return m_Mark; } set => m_Mark = value; }
        public int MailId { get { if (!mIsInit) { Init(); } return m_MailId; } set => m_MailId = value; }
        public long OnSaleTime { get { if (!mIsInit) { Init(); } return m_OnSaleTime; } set => m_OnSaleTime = value; }
        public long OffSaleTime { get { if (!mIsInit) { Init(); } return m_OffSaleTime; } set => m_OffSaleTime = value; }
        public int ShowVipLimit { get { if (!mIsInit) { Init(); } return m_ShowVipLimit; } set => m_ShowVipLimit = value; }
        public int ShowLevelLimit { get { if (!mIsInit) { Init(); } return m_ShowLevelLimit; } set => m_ShowLevelLimit = value; }
        public int BuyVipLimit { get { if (!mIsInit) { Init(); } return m_BuyVipLimit; } set => m_BuyVipLimit = value; }
        public int BuyLevelLimit { get { if (!mIsInit) { Init(); } return m_BuyLevelLimit; } set => m_BuyLevelLimit = value; }
        public int ShowVipLimitMax { get { if (!mIsInit) { Init(); } return m_ShowVipLimitMax; } set => m_ShowVipLimitMax = value; }
        public int ShowLevelLimitMax { get { if (!mIsInit) { Init(); } return m_ShowLevelLimitMax; } set => m_ShowLevelLimitMax = value; }
        public int OldMoney { get { if (!mIsInit) { Init(); } return m_OldMoney; } set => m_OldMoney = value; }
        public int RealValue { get { if (!mIsInit) { Init(); } return m_RealValue; } set => m_RealValue = value; }
        public int YuanBao { get { if (!mIsInit) { Init(); } return m_YuanBao; } set => m_YuanBao = value; }
        public int ZaldaRa { get { if (!mIsInit) { Init(); } return m_ZaldaRa; } set => m_ZaldaRa = value; }
        public List<int> MoneyTypeList { get { if (!mIsInit) { Init(); } return m_MoneyTypeList; } set => m_MoneyTypeList = value; }
        public List<int> BindYuanBaoList { get { if (!mIsInit) { Init(); } return m_BindYuanBaoList; } set => m_BindYuanBaoList = value; }
        public List<int> MenPaiItemIdList { get { if (!mIsInit) { Init(); } return m_MenPaiItemIdList; } set => m_MenPaiItemIdList = value; }
        public int MenPaiItemCount { get { if (!mIsInit) { Init(); } return m_MenPaiItemCount; } set => m_MenPaiItemCount = value; }
        public List<int> ItemIdList { get { if (!mIsInit) { Init(); } return m_ItemIdList; } set => m_ItemIdList = value; }
        public List<int> ItemCountList { get { if (!mIsInit) { Init(); } return m_ItemCountList; } set => m_ItemCountList = value; }
        public int ItemYuanBaoId { get { if (!mIsInit) { Init(); } return m_ItemYuanBaoId; } set => m_ItemYuanBaoId = value; }
        public int ItemYuanBaoCount { get { if (!mIsInit) { Init(); } return m_ItemYuanBaoCount; } set => m_ItemYuanBaoCount = value; }
        public int OpenServiceDayAct { get { if (!mIsInit) { Init(); } return m_OpenServiceDayAct; } set => m_OpenServiceDayAct = value; }
        public int EndServiceDayAct { get { if (!mIsInit) { Init(); } return m_EndServiceDayAct; } set => m_EndServiceDayAct = value; }
        public int TaiGuYiBaoId { get { if (!mIsInit) { Init(); } return m_TaiGuYiBaoId; } set => m_TaiGuYiBaoId = value; }
        public int ChannelType { get { if (!mIsInit) { Init(); } return m_ChannelType; } set => m_ChannelType = value; }
        public int IsCanVoucherUse { get { if (!mIsInit) { Init(); } return m_IsCanVoucherUse; } set => m_IsCanVoucherUse = value; }
        public int IsCanVoucherLimitUse { get { if (!mIsInit) { Init(); } return m_IsCanVoucherLimitUse; } set => m_IsCanVoucherLimitUse = value; }

        /// <summary>
        /// Stays false until a full parse has run. Load sets it only on the eager path, and Init
        /// sets it after a delayed parse.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Raw tab-separated row, kept only between a delayed Load and the first Init; it is empty
        /// otherwise.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Expects one row with at least 58 tab-separated columns. A short row throws
        /// IndexOutOfRangeException on the eager path, or later from Init on the delayed path. A
        /// non-numeric value in a numeric column throws FormatException from Parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads column 0 as the text before the first tab. For the row "1001\tName\t...",
                // IndexOf gives 4 and Substring(0, 4) yields "1001". A row with no tab makes
                // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so two adjacent tabs give an empty string at that index.
            // String columns then become empty, and int.Parse on an empty numeric column throws.
            var param = dataRow.Split('\t');
            this.m_ID = int.Parse(param[0]);
			this.m_Name = param[1];
			this.m_PriceSDK = int.Parse(param[2]);
			this.m_Price = int.Parse(param[3]);
			// float.Parse uses the invariant culture. A decimal point written as "." parses
			// the same under cultures that use a comma separator.
			this.m_PriceUS = float.Parse(param[4], CultureInfo.InvariantCulture);
			this.m_CostZaldaRa = int.Parse(param[5]);
			this.m_PlatformProductId = param[6];
			this.m_AOSProductId = param[7];
			this.m_AOS9SProductId = param[8];
			this.m_WEBProductId = param[9];
			this.m_Icon = param[10];
			this.m_ShopId = int.Parse(param[11]);
			this.m_RefreshType = int.Parse(param[12]);
			this.m_LimitValue = int.Parse(param[13]);
			this.m_LastGiftId = int.Parse(param[14]);
			this.m_MDId = int.Parse(param[15]);
			this.m_Mark = int.Parse(param[16]);
			this.m_MailId = int.Parse(param[17]);
			this.m_OnSaleTime = long.Parse(param[18]);
			this.m_OffSaleTime = long.Parse(param[19]);
			this.m_ShowVipLimit = int.Parse(param[20]);
			this.m_ShowLevelLimit = int.Parse(param[21]);
			this.m_BuyVipLimit = int.Parse(param[22]);
			this.m_BuyLevelLimit = int.Parse(param[23]);
			this.m_ShowVipLimitMax = int.Parse(param[24]);
			this.m_ShowLevelLimitMax = int.Parse(param[25]);
			this.m_OldMoney = int.Parse(param[26]);
			this.m_RealValue = int.Parse(param[27]);
			this.m_YuanBao = int.Parse(param[28]);
			this.m_ZaldaRa = int.Parse(param[29]);
			// Columns 30 to 32 go into MoneyTypeList and columns 33 to 35 into BindYuanBaoList in
			// column order, so list index 0 comes from the lowest column of its group.
			this.m_MoneyTypeList.Add(int.Parse(param[30]));
			this.m_MoneyTypeList.Add(int.Parse(param[31]));
			this.m_MoneyTypeList.Add(int.Parse(param[32]));
			this.m_BindYuanBaoList.Add(int.Parse(param[33]));
			this.m_BindYuanBaoList.Add(int.Parse(param[34]));
			this.m_BindYuanBaoList.Add(int.Parse(param[35]));
			// Columns 36 to 40 fill MenPaiItemIdList with five entries; MenPaiItemCount from
			// column 41 is a separate single value.
			this.m_MenPaiItemIdList.Add(int.Parse(param[36]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[37]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[38]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[39]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[40]));
			this.m_MenPaiItemCount = int.Parse(param[41]);
			// Item ids and counts come from alternating columns, so ItemIdList[i] and
			// ItemCountList[i] are read from columns 42 + 2i and 43 + 2i. For i = 2 that is
			// columns 46 and 47. Both lists grow in step and end with four entries each.
			this.m_ItemIdList.Add(int.Parse(param[42]));
			this.m_ItemCountList.Add(int.Parse(param[43]));
			this.m_ItemIdList.Add(int.Parse(param[44]));
			this.m_ItemCountList.Add(int.Parse(param[45]));
			this.m_ItemIdList.Add(int.Parse(param[46]));
			this.m_ItemCountList.Add(int.Parse(param[47]));
			this.m_ItemIdList.Add(int.Parse(param[48]));
			this.m_ItemCountList.Add(int.Parse(param[49]));
			this.m_ItemYuanBaoId = int.Parse(param[50]);
			this.m_ItemYuanBaoCount = int.Parse(param[51]);
			this.m_OpenServiceDayAct = int.Parse(param[52]);
			this.m_EndServiceDayAct = int.Parse(param[53]);
			this.m_TaiGuYiBaoId = int.Parse(param[54]);
			this.m_ChannelType = int.Parse(param[55]);
			this.m_IsCanVoucherUse = int.Parse(param[56]);
			this.m_IsCanVoucherLimitUse = int.Parse(param[57]);
			// Marks the row as parsed so no getter calls Init, which would otherwise split an
			// empty dataRow.
			mIsInit = true;
        }
        /// <summary>
        /// Returns the ID parsed in Load, without triggering Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Delayed-path parse run by the first getter. It repeats Load's column mapping from index
        /// 1 on and skips column 0, because ID was already read. The lists are appended to, so it
        /// must run at most once per row; the mIsInit check in the getters ensures that.
        /// </summary>
        private void Init()
        {

            var param = dataRow.Split('\t');
            this.m_Name = param[1];
			this.m_PriceSDK = int.Parse(param[2]);
			this.m_Price = int.Parse(param[3]);
			this.m_PriceUS = float.Parse(param[4], CultureInfo.InvariantCulture);
			this.m_CostZaldaRa = int.Parse(param[5]);
			this.m_PlatformProductId = param[6];
			this.m_AOSProductId = param[7];
			this.m_AOS9SProductId = param[8];
			this.m_WEBProductId = param[9];
			this.m_Icon = param[10];
			this.m_ShopId = int.Parse(param[11]);
			this.m_RefreshType = int.Parse(param[12]);
			this.m_LimitValue = int.Parse(param[13]);
			this.m_LastGiftId = int.Parse(param[14]);
			this.m_MDId = int.Parse(param[15]);
			this.m_Mark = int.Parse(param[16]);
			this.m_MailId = int.Parse(param[17]);
			this.m_OnSaleTime = long.Parse(param[18]);
			this.m_OffSaleTime = long.Parse(param[19]);
			this.m_ShowVipLimit = int.Parse(param[20]);
			this.m_ShowLevelLimit = int.Parse(param[21]);
			this.m_BuyVipLimit = int.Parse(param[22]);
			this.m_BuyLevelLimit = int.Parse(param[23]);
			this.m_ShowVipLimitMax = int.Parse(param[24]);
			this.m_ShowLevelLimitMax = int.Parse(param[25]);
			this.m_OldMoney = int.Parse(param[26]);
			this.m_RealValue = int.Parse(param[27]);
			this.m_YuanBao = int.Parse(param[28]);
			this.m_ZaldaRa = int.Parse(param[29]);
			this.m_MoneyTypeList.Add(int.Parse(param[30]));
			this.m_MoneyTypeList.Add(int.Parse(param[31]));
			this.m_MoneyTypeList.Add(int.Parse(param[32]));
			this.m_BindYuanBaoList.Add(int.Parse(param[33]));
			this.m_BindYuanBaoList.Add(int.Parse(param[34]));
			this.m_BindYuanBaoList.Add(int.Parse(param[35]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[36]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[37]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[38]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[39]));
			this.m_MenPaiItemIdList.Add(int.Parse(param[40]));
			this.m_MenPaiItemCount = int.Parse(param[41]);
			this.m_ItemIdList.Add(int.Parse(param[42]));
			this.m_ItemCountList.Add(int.Parse(param[43]));
			this.m_ItemIdList.Add(int.Parse(param[44]));
			this.m_ItemCountList.Add(int.Parse(param[45]));
			this.m_ItemIdList.Add(int.Parse(param[46]));
			this.m_ItemCountList.Add(int.Parse(param[47]));
			this.m_ItemIdList.Add(int.Parse(param[48]));
			this.m_ItemCountList.Add(int.Parse(param[49]));
			this.m_ItemYuanBaoId = int.Parse(param[50]);
			this.m_ItemYuanBaoCount = int.Parse(param[51]);
			this.m_OpenServiceDayAct = int.Parse(param[52]);
			this.m_EndServiceDayAct = int.Parse(param[53]);
			this.m_TaiGuYiBaoId = int.Parse(param[54]);
			this.m_ChannelType = int.Parse(param[55]);
			this.m_IsCanVoucherUse = int.Parse(param[56]);
			this.m_IsCanVoucherLimitUse = int.Parse(param[57]);
			mIsInit = true;
            // Drops the raw text after parsing so the row string is not kept for the object's
            // lifetime.
            dataRow = string.Empty;
        }
        #endregion

    }

    /// <summary>
    /// Adds no members of its own; it only names the DataInstance&lt;Tab_RMB&gt; type for this row.
    /// </summary>
    public class Tab_RMBProvider : DataInstance<Tab_RMB>
    {

    }
}
