/*
 * Holds one row of the common item table, parsed from a single tab-separated line of text into
 * typed fields. Load either parses every column at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw line and reads only the leading Id. In the delayed case each property getter
 * except Id checks mIsInit and, on the first read, runs Init, which parses the remaining columns
 * from the stored line, marks the row as initialised and clears the stored text. Both parse paths
 * read the same 61 columns in the same fixed order, so any change to the table layout has to be
 * made in Load and Init alike. Tab_CommonItemProvider derives from DataInstance<Tab_CommonItem>
 * and adds no members.
 */
using System;

namespace Garrevex
{
    /// <summary>
    /// Each instance is one table row, and GetId exposes its key column through IDataUnit. Reading
    /// that key never triggers the deferred parse, because the Id getter has no mIsInit check.
    /// </summary>
    public class Tab_CommonItem : IDataUnit
    {
        /// <summary>
        /// Forwards to the shared DataInstance&lt;Tab_CommonItem&gt;.Instance; this class only
        /// passes it on, so what the container holds and when it is filled are decided there.
        /// </summary>
        public static DataInstance<Tab_CommonItem> Instance
        {
            get { return DataInstance<Tab_CommonItem>.Instance; }
        }

        #region 属性
        /// <summary>
        /// 唯一ID
        /// </summary>
        private int m_Id;
        /// <summary>
        /// 唯一ID
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>
        /// Like every property below except Id, the getter fills the whole row from the stored line
        /// on its first read when loading was delayed. Reading any of them can therefore throw a
        /// parse exception long after Load returned. The setter writes the field without touching
        /// mIsInit, so a later first read still runs Init and rewrites every field from the stored
        /// line. Name is the raw text of column 1, and an empty column gives an empty string rather
        /// than null.
        /// </summary>
        public string Name { get { if (!mIsInit) { Init(); } return m_Name; } set { m_Name = value; } }
        private string m_Name;
        /// <summary>
        /// 物品提示框类型
        /// </summary>
        public string TipsType { get { if (!mIsInit) { Init(); } return m_TipsType; } set { m_TipsType = value; } }
        private string m_TipsType;
        /// <summary>
        /// Icon is column 3, copied as text, while IconAtlasName comes from column 45 and is parsed
        /// as an int.
        /// </summary>
        public string Icon { get { if (!mIsInit) { Init(); } return m_Icon; } set { m_Icon = value; } }
        private string m_Icon;
        /// <summary>
        /// Tips is column 4, kept as raw text; Split does no trimming, so surrounding spaces stay
        /// in the value.
        /// </summary>
        public string Tips { get { if (!mIsInit) { Init(); } return m_Tips; } set { m_Tips = value; } }
        private string m_Tips;
        /// <summary>
        /// 物品主类型
        /// </summary>
        public int ClassID { get { if (!mIsInit) { Init(); } return m_ClassID; } set { m_ClassID = value; } }
        private int m_ClassID;
        /// <summary>
        /// 物品子类型
        /// </summary>
        public int SubClassID { get { if (!mIsInit) { Init(); } return m_SubClassID; } set { m_SubClassID = value; } }
        private int m_SubClassID;
        /// <summary>
        /// 品阶
        /// </summary>
        public int Quality { get { if (!mIsInit) { Init(); } return m_Quality; } set { m_Quality = value; } }
        private int m_Quality;
        /// <summary>
        /// 物品获取途径,日志分类，用AttributeStatisticLogTypes
        /// </summary>
        public int LogType { get { if (!mIsInit) { Init(); } return m_LogType; } set { m_LogType = value; } }
        private int m_LogType;
        /// <summary>
        /// 使用限制_限制等级下
        /// </summary>
        public int MinLevelRequire { get { if (!mIsInit) { Init(); } return m_MinLevelRequire; } set { m_MinLevelRequire = value; } }
        private int m_MinLevelRequire;
        /// <summary>
        /// 使用限制_限制等级上
        /// </summary>
        public int MaxLevelRequire { get { if (!mIsInit) { Init(); } return m_MaxLevelRequire; } set { m_MaxLevelRequire = value; } }
        private int m_MaxLevelRequire;
        /// <summary>
        /// 使用限制_限制进阶下
        /// </summary>
        public int MinAdvRequire { get { if (!mIsInit) { Init(); } return m_MinAdvRequire; } set { m_MinAdvRequire = value; } }
        private int m_MinAdvRequire;
        /// <summary>
        /// 使用限制_限制进阶上
        /// </summary>
        public int MaxAdvRequire { get { if (!mIsInit) { Init(); } return m_MaxAdvRequire; } set { m_MaxAdvRequire = value; } }
        private int m_MaxAdvRequire;
        /// <summary>
        /// 使用效果子弹ID
        /// </summary>
        public int UseLogicId { get { if (!mIsInit) { Init(); } return m_UseLogicId; } set { m_UseLogicId = value; } }
        private int m_UseLogicId;
        /// <summary>
        /// 使用参数
        /// </summary>
        public int UseParam { get { if (!mIsInit) { Init(); } return m_UseParam; } set { m_UseParam = value; } }
        private int m_UseParam;
        /// <summary>
        /// 使用参数2
        /// </summary>
        public int UseParamSec { get { if (!mIsInit) { Init(); } return m_UseParamSec; } set { m_UseParamSec = value; } }
        private int m_UseParamSec;
        /// <summary>
        /// 次数限制方式
        /// </summary>
        public int UseLimitType { get { if (!mIsInit) { Init(); } return m_UseLimitType; } set { m_UseLimitType = value; } }
        private int m_UseLimitType;
        /// <summary>
        /// 限制提示ID
        /// </summary>
        public int LimitMDId { get { if (!mIsInit) { Init(); } return m_LimitMDId; } set { m_LimitMDId = value; } }
        private int m_LimitMDId;
        /// <summary>
        /// 限制次数
        /// </summary>
        public int UseLimitNum { get { if (!mIsInit) { Init(); } return m_UseLimitNum; } set { m_UseLimitNum = value; } }
        private int m_UseLimitNum;
        /// <summary>
        /// 物品冷却时间参数ID（扩展表）
        /// </summary>
        public int CooldownId { get { if (!mIsInit) { Init(); } return m_CooldownId; } set { m_CooldownId = value; } }
        private int m_CooldownId;
        /// <summary>
        /// 绑定类型
        /// </summary>
        public int BindType { get { if (!mIsInit) { Init(); } return m_BindType; } set { m_BindType = value; } }
        private int m_BindType;
        /// <summary>
        /// 出售价格
        /// </summary>
        public int SellPrice { get { if (!mIsInit) { Init(); } return m_SellPrice; } set { m_SellPrice = value; } }
        private int m_SellPrice;
        /// <summary>
        /// 出售产出货币类型,金钱类型，用AttributeIdTypes
        /// </summary>
        public int SellMoneyType { get { if (!mIsInit) { Init(); } return m_SellMoneyType; } set { m_SellMoneyType = value; } }
        private int m_SellMoneyType;
        /// <summary>
        /// 最大叠加数量
        /// </summary>
        public int MaxStackSize { get { if (!mIsInit) { Init(); } return m_MaxStackSize; } set { m_MaxStackSize = value; } }
        private int m_MaxStackSize;
        /// <summary>
        /// 使用门派限制
        /// </summary>
        public int MenPaiRequire { get { if (!mIsInit) { Init(); } return m_MenPaiRequire; } set { m_MenPaiRequire = value; } }
        private int m_MenPaiRequire;
        /// <summary>
        /// 背包排序ID
        /// </summary>
        public int SortId { get { if (!mIsInit) { Init(); } return m_SortId; } set { m_SortId = value; } }
        private int m_SortId;
        /// <summary>
        /// 合成表ID
        /// </summary>
        public int CompoundId { get { if (!mIsInit) { Init(); } return m_CompoundId; } set { m_CompoundId = value; } }
        private int m_CompoundId;
        /// <summary>
        /// 物品最大存储数量
        /// </summary>
        public int MaxStorageCount { get { if (!mIsInit) { Init(); } return m_MaxStorageCount; } set { m_MaxStorageCount = value; } }
        private int m_MaxStorageCount;
        /// <summary>
        /// 存在时间（单位s）
        /// </summary>
        public int ExistTime { get { if (!mIsInit) { Init(); } return m_ExistTime; } set { m_ExistTime = value; } }
        private int m_ExistTime;
        /// <summary>
        /// 是否可丢弃
        /// </summary>
        public bool CanThrow { get { if (!mIsInit) { Init(); } return m_CanThrow; } set { m_CanThrow = value; } }
        private bool m_CanThrow;
        /// <summary>
        /// 获得时系统提示，用RareMessageRemindInfo表中的提示ID
        /// </summary>
        public int SystemRemind { get { if (!mIsInit) { Init(); } return m_SystemRemind; } set { m_SystemRemind = value; } }
        private int m_SystemRemind;
        /// <summary>
        /// 分解属性ID
        /// </summary>
        public int DecomposeId { get { if (!mIsInit) { Init(); } return m_DecomposeId; } set { m_DecomposeId = value; } }
        private int m_DecomposeId;
        /// <summary>
        /// 是否可批量使用
        /// </summary>
        public bool IsCanBatchUse { get { if (!mIsInit) { Init(); } return m_IsCanBatchUse; } set { m_IsCanBatchUse = value; } }
        private bool m_IsCanBatchUse;
        /// <summary>
        /// 是否可以使用多个
        /// </summary>
        public bool IsCanMultipleUse { get { if (!mIsInit) { Init(); } return m_IsCanMultipleUse; } set { m_IsCanMultipleUse = value; } }
        private bool m_IsCanMultipleUse;
        /// <summary>
        /// DropModle is column 34, copied as text with no parsing.
        /// </summary>
        public string DropModle { get { if (!mIsInit) { Init(); } return m_DropModle; } set { m_DropModle = value; } }
        private string m_DropModle;
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool CanShow { get { if (!mIsInit) { Init(); } return m_CanShow; } set { m_CanShow = value; } }
        private bool m_CanShow;
        /// <summary>
        /// 是否可以合成
        /// </summary>
        public bool CanCompound { get { if (!mIsInit) { Init(); } return m_CanCompound; } set { m_CanCompound = value; } }
        private bool m_CanCompound;
        /// <summary>
        /// 是否可以销毁
        /// </summary>
        public bool IsDestory { get { if (!mIsInit) { Init(); } return m_IsDestory; } set { m_IsDestory = value; } }
        private bool m_IsDestory;
        /// <summary>
        /// 是否可赠送
        /// </summary>
        public bool CanGift { get { if (!mIsInit) { Init(); } return m_CanGift; } set { m_CanGift = value; } }
        private bool m_CanGift;
        /// <summary>
        /// 是否是珍品
        /// </summary>
        public bool IsRareItem { get { if (!mIsInit) { Init(); } return m_IsRareItem; } set { m_IsRareItem = value; } }
        private bool m_IsRareItem;
        /// <summary>
        /// 是否可拍卖
        /// </summary>
        public bool IsAuctionItem { get { if (!mIsInit) { Init(); } return m_IsAuctionItem; } set { m_IsAuctionItem = value; } }
        private bool m_IsAuctionItem;
        /// <summary>
        /// 商店类型
        /// </summary>
        public int ShopTypeID { get { if (!mIsInit) { Init(); } return m_ShopTypeID; } set { m_ShopTypeID = value; } }
        private int m_ShopTypeID;
        /// <summary>
        /// 商店基础ID
        /// </summary>
        public int ShopBaseID { get { if (!mIsInit) { Init(); } return m_ShopBaseID; } set { m_ShopBaseID = value; } }
        private int m_ShopBaseID;
        /// <summary>
        /// 是否拾取后直接使用
        /// </summary>
        public bool IsUseOnGet { get { if (!mIsInit) { Init(); } return m_IsUseOnGet; } set { m_IsUseOnGet = value; } }
        private bool m_IsUseOnGet;
        /// <summary>
        /// 获取途径ID
        /// </summary>
        public int GetPathID { get { if (!mIsInit) { Init(); } return m_GetPathID; } set { m_GetPathID = value; } }
        private int m_GetPathID;
        /// <summary>
        /// 图标Atlas名
        /// </summary>
        public int IconAtlasName { get { if (!mIsInit) { Init(); } return m_IconAtlasName; } set { m_IconAtlasName = value; } }
        private int m_IconAtlasName;
        /// <summary>
        /// 钻石分解表
        /// </summary>
        public int DiamondDecomposeId { get { if (!mIsInit) { Init(); } return m_DiamondDecomposeId; } set { m_DiamondDecomposeId = value; } }
        private int m_DiamondDecomposeId;
        /// <summary>
        /// 是否快速使用
        /// </summary>
        public bool IsQuickUse { get { if (!mIsInit) { Init(); } return m_IsQuickUse; } set { m_IsQuickUse = value; } }
        private bool m_IsQuickUse;
        /// <summary>
        /// 是否可存储到仓库
        /// </summary>
        public bool CanWarehouse { get { if (!mIsInit) { Init(); } return m_CanWarehouse; } set { m_CanWarehouse = value; } }
        private bool m_CanWarehouse;
        /// <summary>
        /// 物品建议按钮ID
        /// </summary>
        public int ItemButtonID { get { if (!mIsInit) { Init(); } return m_ItemButtonID; } set { m_ItemButtonID = value; } }
        private int m_ItemButtonID;
        /// <summary>
        /// 使用次数累计限制
        /// </summary>
        public int UseLimitNumTotal { get { if (!mIsInit) { Init(); } return m_UseLimitNumTotal; } set { m_UseLimitNumTotal = value; } }
        private int m_UseLimitNumTotal;
        /// <summary>
        /// 装备数据列表，需要弹出装备tips的时候
        /// </summary>
        public int TipEquipDataList { get { if (!mIsInit) { Init(); } return m_TipEquipDataList; } set { m_TipEquipDataList = value; } }
        private int m_TipEquipDataList;
        /// <summary>
        /// Tip按钮列表类型 ItemButtonType
        /// </summary>
        public int TipItemBtnListType { get { if (!mIsInit) { Init(); } return m_TipItemBtnListType; } set { m_TipItemBtnListType = value; } }
        private int m_TipItemBtnListType;
        /// <summary>
        /// 是否需要折算
        /// </summary>
        public bool bNumConvert { get { if (!mIsInit) { Init(); } return m_bNumConvert; } set { m_bNumConvert = value; } }
        private bool m_bNumConvert;
        /// <summary>
        /// 名字前缀
        /// </summary>
        public string NamePrefix { get { if (!mIsInit) { Init(); } return m_NamePrefix; } set { m_NamePrefix = value; } }
        private string m_NamePrefix;
        /// <summary>
        /// 最小元神之力等级
        /// </summary>
        public int MinYuanShenLevel { get { if (!mIsInit) { Init(); } return m_MinYuanShenLevel; } set { m_MinYuanShenLevel = value; } }
        private int m_MinYuanShenLevel;
        /// <summary>
        /// 转职限制
        /// </summary>
        public int XuanJiChangeJobLimit { get { if (!mIsInit) { Init(); } return m_XuanJiChangeJobLimit; } set { m_XuanJiChangeJobLimit = value; } }
        private int m_XuanJiChangeJobLimit;
        /// <summary>
        /// 玄机等级限制
        /// </summary>
        public int XuanJiLevelLimit { get { if (!mIsInit) { Init(); } return m_XuanJiLevelLimit; } set { m_XuanJiLevelLimit = value; } }
        private int m_XuanJiLevelLimit;
        /// <summary>
        /// 神饰元魂限制              <int ，表CommonItem，ID>key，<int，表ScriptText，ID>value
        /// </summary>
        public string ItemSSR { get { if (!mIsInit) { Init(); } return m_ItemSSR; } set { m_ItemSSR = value; } }
        private string m_ItemSSR;
        /// <summary>
        /// 调用发证接口
        /// </summary>
        public bool SendLicense { get { if (!mIsInit) { Init(); } return m_SendLicense; } set { m_SendLicense = value; } }
        private bool m_SendLicense;
        /// <summary>
        /// 出售价格
        /// </summary>
        public int Money { get { if (!mIsInit) { Init(); } return m_Money; } set { m_Money = value; } }
        private int m_Money;
        #endregion


        /// <summary>
        /// Fills this row from one tab-separated line. Nothing checks for null, so a null dataRow
        /// fails on the first member call made on it.
        /// </summary>
        public void Load(string dataRow)
        {
            // With delayed loading only the key is needed now; the other columns wait until Init
            // runs on the first read of another property.
            if (DataProvider.IsDelayLoad)
            {
                // Keeps the whole line for Init, which is the only reader of this field and
                // empties it after parsing.
                this.dataRow = dataRow;
                // The Id is the text before the first tab. For "1001\tSword\t..." IndexOf gives 4
                // and Substring(0, 4) gives "1001", so m_Id becomes 1001. A line with no tab makes
                // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // Returns without touching mIsInit. If it is still false, the first read of any
                // other property parses the stored line. If an earlier full Load already set it to
                // true, the getters do not parse the newly stored line.
                return;
            }
            // Split keeps empty fields, so two adjacent tabs give an empty string at that index
            // and later columns stay aligned. An empty numeric field then makes int.Parse throw
            // FormatException.
            string[] eachColumn = dataRow.Split('\t');
            // index walks the columns in file order: each assignment reads eachColumn[index] and
            // the increment after it moves to the next column. Adding a column therefore means
            // adding a read-and-increment pair at the matching place here and in Init.
            int index = 0;
            m_Id = int.Parse(eachColumn[index]);
            index += 1;
            m_Name = eachColumn[index];
            index += 1;
            m_TipsType = eachColumn[index];
            index += 1;
            m_Icon = eachColumn[index];
            index += 1;
            m_Tips = eachColumn[index];
            index += 1;
            m_ClassID = int.Parse(eachColumn[index]);
            index += 1;
            m_SubClassID = int.Parse(eachColumn[index]);
            index += 1;
            m_Quality = int.Parse(eachColumn[index]);
            index += 1;
            m_LogType = int.Parse(eachColumn[index]);
            index += 1;
            m_MinLevelRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxLevelRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MinAdvRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxAdvRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLogicId = int.Parse(eachColumn[index]);
            index += 1;
            m_UseParam = int.Parse(eachColumn[index]);
            index += 1;
            m_UseParamSec = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitType = int.Parse(eachColumn[index]);
            index += 1;
            m_LimitMDId = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitNum = int.Parse(eachColumn[index]);
            index += 1;
            m_CooldownId = int.Parse(eachColumn[index]);
            index += 1;
            m_BindType = int.Parse(eachColumn[index]);
            index += 1;
            m_SellPrice = int.Parse(eachColumn[index]);
            index += 1;
            m_SellMoneyType = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxStackSize = int.Parse(eachColumn[index]);
            index += 1;
            m_MenPaiRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_SortId = int.Parse(eachColumn[index]);
            index += 1;
            m_CompoundId = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxStorageCount = int.Parse(eachColumn[index]);
            index += 1;
            m_ExistTime = int.Parse(eachColumn[index]);
            index += 1;
            // A boolean column is true only when its upper-cased text equals "TRUE". So "true" and
            // "True" count, while "1", "yes" or an empty field give false without throwing.
            m_CanThrow = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_SystemRemind = int.Parse(eachColumn[index]);
            index += 1;
            m_DecomposeId = int.Parse(eachColumn[index]);
            index += 1;
            m_IsCanBatchUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsCanMultipleUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_DropModle = eachColumn[index];
            index += 1;
            m_CanShow = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanCompound = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsDestory = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanGift = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsRareItem = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsAuctionItem = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_ShopTypeID = int.Parse(eachColumn[index]);
            index += 1;
            m_ShopBaseID = int.Parse(eachColumn[index]);
            index += 1;
            m_IsUseOnGet = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_GetPathID = int.Parse(eachColumn[index]);
            index += 1;
            m_IconAtlasName = int.Parse(eachColumn[index]);
            index += 1;
            m_DiamondDecomposeId = int.Parse(eachColumn[index]);
            index += 1;
            m_IsQuickUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanWarehouse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_ItemButtonID = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitNumTotal = int.Parse(eachColumn[index]);
            index += 1;
            m_TipEquipDataList = int.Parse(eachColumn[index]);
            index += 1;
            m_TipItemBtnListType = int.Parse(eachColumn[index]);
            index += 1;
            m_bNumConvert = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_NamePrefix = eachColumn[index];
            index += 1;
            m_MinYuanShenLevel = int.Parse(eachColumn[index]);
            index += 1;
            m_XuanJiChangeJobLimit = int.Parse(eachColumn[index]);
            index += 1;
            m_XuanJiLevelLimit = int.Parse(eachColumn[index]);
            index += 1;
            m_ItemSSR = eachColumn[index];
            index += 1;
            m_SendLicense = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            // Column 60 is the last one read; any fields after it are ignored, and a shorter line
            // throws IndexOutOfRangeException here or earlier.
            m_Money = int.Parse(eachColumn[index]);
            // Marks the row as complete so the property getters never call Init; dataRow is not
            // cleared on this path.
            mIsInit = true;
        }


        /// <summary>
        /// Returns the key through Id, whose getter has no mIsInit check, so a row loaded in
        /// delayed mode can be identified without parsing its other columns.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        #region mIsInit变量相关
        /// <summary>
        /// Stays false until one of the two parse paths finishes; every getter other than Id tests
        /// it and calls Init while it is false.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Holds the raw line only between a delayed Load and the first Init. If a property of a
        /// row that was never loaded is read, Init splits this empty value into one element and
        /// throws IndexOutOfRangeException at index 1.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Parses the stored line the way the full path of Load does, but skips column 0 because
        /// m_Id was already set from it. If a parse throws partway, the fields read so far keep
        /// their new values, mIsInit stays false and dataRow is kept. The next property read then
        /// starts the parse again.
        /// </summary>
        private void Init()
        {
            string[] eachColumn = dataRow.Split('\t');
            // Starts at 1 so the remaining columns get the same indices Load uses; starting at 0
            // would put the Id text into m_Name and shift every later field by one.
            int index = 1;
            m_Name = eachColumn[index];
            index += 1;
            m_TipsType = eachColumn[index];
            index += 1;
            m_Icon = eachColumn[index];
            index += 1;
            m_Tips = eachColumn[index];
            index += 1;
            m_ClassID = int.Parse(eachColumn[index]);
            index += 1;
            m_SubClassID = int.Parse(eachColumn[index]);
            index += 1;
            m_Quality = int.Parse(eachColumn[index]);
            index += 1;
            m_LogType = int.Parse(eachColumn[index]);
            index += 1;
            m_MinLevelRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxLevelRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MinAdvRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxAdvRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLogicId = int.Parse(eachColumn[index]);
            index += 1;
            m_UseParam = int.Parse(eachColumn[index]);
            index += 1;
            m_UseParamSec = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitType = int.Parse(eachColumn[index]);
            index += 1;
            m_LimitMDId = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitNum = int.Parse(eachColumn[index]);
            index += 1;
            m_CooldownId = int.Parse(eachColumn[index]);
            index += 1;
            m_BindType = int.Parse(eachColumn[index]);
            index += 1;
            m_SellPrice = int.Parse(eachColumn[index]);
            index += 1;
            m_SellMoneyType = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxStackSize = int.Parse(eachColumn[index]);
            index += 1;
            m_MenPaiRequire = int.Parse(eachColumn[index]);
            index += 1;
            m_SortId = int.Parse(eachColumn[index]);
            index += 1;
            m_CompoundId = int.Parse(eachColumn[index]);
            index += 1;
            m_MaxStorageCount = int.Parse(eachColumn[index]);
            index += 1;
            m_ExistTime = int.Parse(eachColumn[index]);
            index += 1;
            m_CanThrow = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_SystemRemind = int.Parse(eachColumn[index]);
            index += 1;
            m_DecomposeId = int.Parse(eachColumn[index]);
            index += 1;
            m_IsCanBatchUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsCanMultipleUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_DropModle = eachColumn[index];
            index += 1;
            m_CanShow = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanCompound = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsDestory = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanGift = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsRareItem = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_IsAuctionItem = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_ShopTypeID = int.Parse(eachColumn[index]);
            index += 1;
            m_ShopBaseID = int.Parse(eachColumn[index]);
            index += 1;
            m_IsUseOnGet = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_GetPathID = int.Parse(eachColumn[index]);
            index += 1;
            m_IconAtlasName = int.Parse(eachColumn[index]);
            index += 1;
            m_DiamondDecomposeId = int.Parse(eachColumn[index]);
            index += 1;
            m_IsQuickUse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_CanWarehouse = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_ItemButtonID = int.Parse(eachColumn[index]);
            index += 1;
            m_UseLimitNumTotal = int.Parse(eachColumn[index]);
            index += 1;
            m_TipEquipDataList = int.Parse(eachColumn[index]);
            index += 1;
            m_TipItemBtnListType = int.Parse(eachColumn[index]);
            index += 1;
            m_bNumConvert = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            m_NamePrefix = eachColumn[index];
            index += 1;
            m_MinYuanShenLevel = int.Parse(eachColumn[index]);
            index += 1;
            m_XuanJiChangeJobLimit = int.Parse(eachColumn[index]);
            index += 1;
            m_XuanJiLevelLimit = int.Parse(eachColumn[index]);
            index += 1;
            m_ItemSSR = eachColumn[index];
            index += 1;
            m_SendLicense = eachColumn[index].ToUpper().Equals("TRUE") ? true : false;
            index += 1;
            // Same last column as in Load: index 60, reached after 59 increments from the starting
            // index of 1.
            m_Money = int.Parse(eachColumn[index]);
            // Set before dataRow is cleared; once it is true the getters stop calling Init, so the
            // emptied line is never split again.
            mIsInit = true;
            // Releases the raw line, since every column is now held in a typed field.
            dataRow = string.Empty;
        }
        #endregion
    } // Tab_CommonItem End Class
} // Garrevex end namespace
