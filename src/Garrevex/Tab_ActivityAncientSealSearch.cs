/*
 * Holds one tab-separated configuration row of 105 columns as a typed record, either parsing every
 * column at once or keeping the raw text and parsing it on first use. Load is the entry point:
 * when DataProvider.IsDelayLoad is set it records only the ID and keeps the row, and otherwise it
 * fills every field and marks the record initialised. Each property getter except ID checks
 * mIsInit and calls Init, which parses the kept row with the same column layout as Load and then
 * drops the text. GetId reads ID directly, so looking a record up by its key never forces the full
 * parse.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	///  IDataUnit实现类
	/// </summary>
	public class Tab_ActivityAncientSealSearch : IDataUnit
	{
	/// <summary>
	/// Set by both load paths from column 0, so it is valid even while the rest of the record is
	/// still unparsed.
	/// </summary>
	Int32 m_ID;
	Int32 m_BaseCount;
	Int32 m_CellsNum;
	Int32 m_BackNum;
	Int32 m_Probability;
	/// <summary>
	/// The list fields start empty and are only ever filled by Add during parsing, so their element
	/// order is the column order of the row.
	/// </summary>
	List<Int32> m_ItemList = new List<Int32>();
	List<Int32> m_WeightList = new List<Int32>();
	List<Int32> m_MaxItemsList = new List<Int32>();
	List<Int32> m_WeightMaxList = new List<Int32>();
	/// <summary>
	/// The three string fields stay null until the row is parsed; an empty column yields an empty
	/// string, because Split keeps empty entries.
	/// </summary>
	String m_SprEnterName;
	String m_EnterName;
	String m_SprHuntName;
	/// <summary>
	/// Filled in step with m_HuntPosYList, so both lists end up with the same count and an index
	/// into one is in range for the other.
	/// </summary>
	List<float> m_HuntPosXList = new List<float>();
	List<float> m_HuntPosYList = new List<float>();
	Int32 m_MoneyType;
	Int32 m_CcurPrice;
	Int32 m_WorldLevel;
	Int32 m_Param;
	Int32 m_CostNum;
	Int32 m_UnlcokMoneyType;
	Int32 m_UnlcokMoneyNum;
	/// <summary>
	/// Holds 11 values, the same count as m_ItemList, while m_ItemMaxNumList holds 5, the same
	/// count as m_MaxItemsList.
	/// </summary>
	List<Int32> m_ItemNumList = new List<Int32>();
	List<Int32> m_ItemMaxNumList = new List<Int32>();
	Int32 m_BaseProbability;
	Int32 m_AddProbability;

		/// <summary>
		///  删除 id, 当前数据id
		/// </summary>
		public Int32 ID { get { return m_ID; } set { m_ID = value; } }

		/// <summary>
		///  删除 BaseCount, 数量
		/// </summary>
		public Int32 BaseCount { get { if (!mIsInit) {  Init();}  return m_BaseCount; } set { m_BaseCount = value; } }

		/// <summary>
		///  删除 CellsNum, 格子数量
		/// </summary>
		public Int32 CellsNum { get { if (!mIsInit) {  Init();}  return m_CellsNum; } set { m_CellsNum = value; } }

		/// <summary>
		///  删除 BackNum, 包含道具数量
		/// </summary>
		public Int32 BackNum { get { if (!mIsInit) {  Init();}  return m_BackNum; } set { m_BackNum = value; } }

		/// <summary>
		///  删除 Probability, 调整概率
		/// </summary>
		public Int32 Probability { get { if (!mIsInit) {  Init();}  return m_Probability; } set { m_Probability = value; } }

		/// <summary>
		///  删除 item1, 道具编号
		/// </summary>
		public List<Int32> ItemList { get { if (!mIsInit) {  Init();}  return m_ItemList; } set { m_ItemList = value; } }

		/// <summary>
		///  删除 weight1, 权重
		/// </summary>
		public List<Int32> WeightList { get { if (!mIsInit) {  Init();}  return m_WeightList; } set { m_WeightList = value; } }

		/// <summary>
		///  删除 maxItem1, 道具编号
		/// </summary>
		public List<Int32> MaxItemsList { get { if (!mIsInit) {  Init();}  return m_MaxItemsList; } set { m_MaxItemsList = value; } }

		/// <summary>
		///  删除 weightMax1, 权重
		/// </summary>
		public List<Int32> WeightMaxList { get { if (!mIsInit) {  Init();}  return m_WeightMaxList; } set { m_WeightMaxList = value; } }

		/// <summary>
		///  删除 sprEnterName, 界面小图名
		/// </summary>
		public String SprEnterName { get { if (!mIsInit) {  Init();}  return m_SprEnterName; } set { m_SprEnterName = value; } }

		/// <summary>
		///  删除 EnterName, 标题名字
		/// </summary>
		public String EnterName { get { if (!mIsInit) {  Init();}  return m_EnterName; } set { m_EnterName = value; } }

		/// <summary>
		///  删除 sprHuntName, 界面图名
		/// </summary>
		public String SprHuntName { get { if (!mIsInit) {  Init();}  return m_SprHuntName; } set { m_SprHuntName = value; } }

		/// <summary>
		///  删除 huntPosX1, 图标位置
		/// </summary>
		public List<float> HuntPosXList { get { if (!mIsInit) {  Init();}  return m_HuntPosXList; } set { m_HuntPosXList = value; } }

		/// <summary>
		///  删除 huntPosY1, 图标位置
		/// </summary>
		public List<float> HuntPosYList { get { if (!mIsInit) {  Init();}  return m_HuntPosYList; } set { m_HuntPosYList = value; } }

		/// <summary>
		///  删除 MoneyType, 扭蛋货币
		/// </summary>
		public Int32 MoneyType { get { if (!mIsInit) {  Init();}  return m_MoneyType; } set { m_MoneyType = value; } }

		/// <summary>
		///  删除 CcurPrice, 单次货币价格
		/// </summary>
		public Int32 CcurPrice { get { if (!mIsInit) {  Init();}  return m_CcurPrice; } set { m_CcurPrice = value; } }

		/// <summary>
		///  删除 worldLevel, 世界等级
		/// </summary>
		public Int32 WorldLevel { get { if (!mIsInit) {  Init();}  return m_WorldLevel; } set { m_WorldLevel = value; } }

		/// <summary>
		///  删除 param, 参数
		/// </summary>
		public Int32 Param { get { if (!mIsInit) {  Init();}  return m_Param; } set { m_Param = value; } }

		/// <summary>
		///  删除 CostNum, 增加消耗数量
		/// </summary>
		public Int32 CostNum { get { if (!mIsInit) {  Init();}  return m_CostNum; } set { m_CostNum = value; } }

		/// <summary>
		///  删除 UnlcokMoneyType, 解锁道具
		/// </summary>
		public Int32 UnlcokMoneyType { get { if (!mIsInit) {  Init();}  return m_UnlcokMoneyType; } set { m_UnlcokMoneyType = value; } }

		/// <summary>
		///  删除 UnlcokMoneyNum, 解锁挖宝次数
		/// </summary>
		public Int32 UnlcokMoneyNum { get { if (!mIsInit) {  Init();}  return m_UnlcokMoneyNum; } set { m_UnlcokMoneyNum = value; } }

		/// <summary>
		///  删除 num1, 道具数量
		/// </summary>
		public List<Int32> ItemNumList { get { if (!mIsInit) {  Init();}  return m_ItemNumList; } set { m_ItemNumList = value; } }

		/// <summary>
		///  删除 maxNum1, 道具数量
		/// </summary>
		public List<Int32> ItemMaxNumList { get { if (!mIsInit) {  Init();}  return m_ItemMaxNumList; } set { m_ItemMaxNumList = value; } }

		/// <summary>
		///  删除 BaseProbability, 必出概率
		/// </summary>
		public Int32 BaseProbability { get { if (!mIsInit) {  Init();}  return m_BaseProbability; } set { m_BaseProbability = value; } }

		/// <summary>
		///  删除 AddProbability, 增加概率
		/// </summary>
		public Int32 AddProbability { get { if (!mIsInit) {  Init();}  return m_AddProbability; } set { m_AddProbability = value; } }

		/// <summary>
		/// Expects a fresh instance, since list fields are appended to and never cleared. The row
		/// must have at least 105 tab-separated columns; fewer makes an index past the end of datas
		/// throw IndexOutOfRangeException.
		/// </summary>
		public void Load(string dataRow)
		{
			// In delayed mode the getters later run Init on the kept text, so the work of parsing
			// is paid only for records that are actually read.
			if (DataProvider.IsDelayLoad)
			{
				// Kept until Init runs; Init clears it afterwards so the raw text is not held
				// alongside the parsed values.
				this.dataRow = dataRow;
				// Takes the text before the first tab, for example "1001\t5\t..." gives IndexOf 4,
				// Substring(0,4) "1001" and ID 1001. A row with no tab makes IndexOf return -1 and
				// Substring throw ArgumentOutOfRangeException.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			// Eager path: the whole row is split once and every column is read by fixed index.
			string[] datas = dataRow.Split('\t');

			// Int32.Parse uses the current culture and throws FormatException on non-numeric text
			// and OverflowException outside the Int32 range; the same holds for every integer
			// column below.
			m_ID = Int32.Parse(datas[0]);
			m_BaseCount = Int32.Parse(datas[1]);
			m_CellsNum = Int32.Parse(datas[2]);
			m_BackNum = Int32.Parse(datas[3]);
			m_Probability = Int32.Parse(datas[4]);
			// Columns 5 to 26 alternate item and weight, so ItemList[i] comes from column 5+2i and
			// WeightList[i] from column 6+2i; for i = 10 that is columns 25 and 26, giving 11
			// entries in each list.
			m_ItemList.Add(Int32.Parse(datas[5]));
			m_WeightList.Add(Int32.Parse(datas[6]));
			m_ItemList.Add(Int32.Parse(datas[7]));
			m_WeightList.Add(Int32.Parse(datas[8]));
			m_ItemList.Add(Int32.Parse(datas[9]));
			m_WeightList.Add(Int32.Parse(datas[10]));
			m_ItemList.Add(Int32.Parse(datas[11]));
			m_WeightList.Add(Int32.Parse(datas[12]));
			m_ItemList.Add(Int32.Parse(datas[13]));
			m_WeightList.Add(Int32.Parse(datas[14]));
			m_ItemList.Add(Int32.Parse(datas[15]));
			m_WeightList.Add(Int32.Parse(datas[16]));
			m_ItemList.Add(Int32.Parse(datas[17]));
			m_WeightList.Add(Int32.Parse(datas[18]));
			m_ItemList.Add(Int32.Parse(datas[19]));
			m_WeightList.Add(Int32.Parse(datas[20]));
			m_ItemList.Add(Int32.Parse(datas[21]));
			m_WeightList.Add(Int32.Parse(datas[22]));
			m_ItemList.Add(Int32.Parse(datas[23]));
			m_WeightList.Add(Int32.Parse(datas[24]));
			m_ItemList.Add(Int32.Parse(datas[25]));
			m_WeightList.Add(Int32.Parse(datas[26]));
			// Columns 27 to 36 follow the same alternating layout for 5 entries: MaxItemsList[i]
			// from column 27+2i and WeightMaxList[i] from column 28+2i, so i = 4 reads columns 35
			// and 36.
			m_MaxItemsList.Add(Int32.Parse(datas[27]));
			m_WeightMaxList.Add(Int32.Parse(datas[28]));
			m_MaxItemsList.Add(Int32.Parse(datas[29]));
			m_WeightMaxList.Add(Int32.Parse(datas[30]));
			m_MaxItemsList.Add(Int32.Parse(datas[31]));
			m_WeightMaxList.Add(Int32.Parse(datas[32]));
			m_MaxItemsList.Add(Int32.Parse(datas[33]));
			m_WeightMaxList.Add(Int32.Parse(datas[34]));
			m_MaxItemsList.Add(Int32.Parse(datas[35]));
			m_WeightMaxList.Add(Int32.Parse(datas[36]));
			// Text columns are stored as read, with no trimming or conversion.
			m_SprEnterName = datas[37];
			m_EnterName = datas[38];
			m_SprHuntName = datas[39];
			// Columns 40 to 79 alternate X and Y, so HuntPosXList[i] comes from column 40+2i and
			// HuntPosYList[i] from 41+2i, giving 20 points; i = 19 reads columns 78 and 79. The
			// invariant culture makes the decimal separator a dot whatever the device locale.
			m_HuntPosXList.Add(float.Parse(datas[40], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[41], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[42], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[43], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[44], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[45], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[46], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[47], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[48], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[49], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[50], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[51], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[52], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[53], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[54], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[55], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[56], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[57], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[58], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[59], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[60], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[61], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[62], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[63], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[64], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[65], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[66], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[67], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[68], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[69], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[70], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[71], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[72], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[73], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[74], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[75], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[76], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[77], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[78], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[79], CultureInfo.InvariantCulture));
			// Columns 80 to 86 are single integers, one per field, in declaration order.
			m_MoneyType = Int32.Parse(datas[80]);
			m_CcurPrice = Int32.Parse(datas[81]);
			m_WorldLevel = Int32.Parse(datas[82]);
			m_Param = Int32.Parse(datas[83]);
			m_CostNum = Int32.Parse(datas[84]);
			m_UnlcokMoneyType = Int32.Parse(datas[85]);
			m_UnlcokMoneyNum = Int32.Parse(datas[86]);
			// Columns 87 to 97 fill ItemNumList in order, so ItemNumList[i] comes from column 87+i
			// and the list ends with 11 entries.
			m_ItemNumList.Add(Int32.Parse(datas[87]));
			m_ItemNumList.Add(Int32.Parse(datas[88]));
			m_ItemNumList.Add(Int32.Parse(datas[89]));
			m_ItemNumList.Add(Int32.Parse(datas[90]));
			m_ItemNumList.Add(Int32.Parse(datas[91]));
			m_ItemNumList.Add(Int32.Parse(datas[92]));
			m_ItemNumList.Add(Int32.Parse(datas[93]));
			m_ItemNumList.Add(Int32.Parse(datas[94]));
			m_ItemNumList.Add(Int32.Parse(datas[95]));
			m_ItemNumList.Add(Int32.Parse(datas[96]));
			m_ItemNumList.Add(Int32.Parse(datas[97]));
			// Columns 98 to 102 fill ItemMaxNumList, so ItemMaxNumList[i] comes from column 98+i
			// and the list ends with 5 entries.
			m_ItemMaxNumList.Add(Int32.Parse(datas[98]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[99]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[100]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[101]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[102]));
			// Column 104 is the last one read; any extra columns after it are ignored.
			m_BaseProbability = Int32.Parse(datas[103]);
			m_AddProbability = Int32.Parse(datas[104]);
			// Marks the record parsed so the getters never call Init on the empty dataRow left by
			// the eager path.
			mIsInit = true;
		}

		/// <summary>
		/// Goes through the ID property, whose getter does not call Init, so this stays cheap in
		/// delayed mode.
		/// </summary>
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Empty unless Load ran in delayed mode; holds the full row, including column 0, until
		/// Init consumes it.
		/// </summary>
		private string dataRow = string.Empty;
		/// <summary>
		/// Runs lazily from the first getter other than ID; it relies on Load having stored dataRow
		/// in delayed mode.
		/// </summary>
		private void Init()
		{
			// Column 0 is skipped below because Load has already set m_ID from it.
			string[] datas = dataRow.Split('\t');
			// From here on the column layout matches the eager path in Load index for index, so a
			// change to the layout has to be made in both places.
			m_BaseCount = Int32.Parse(datas[1]);
			m_CellsNum = Int32.Parse(datas[2]);
			m_BackNum = Int32.Parse(datas[3]);
			m_Probability = Int32.Parse(datas[4]);
			// Appends to the lists, which are still empty at this point because the delayed path
			// of Load returned before adding anything.
			m_ItemList.Add(Int32.Parse(datas[5]));
			m_WeightList.Add(Int32.Parse(datas[6]));
			m_ItemList.Add(Int32.Parse(datas[7]));
			m_WeightList.Add(Int32.Parse(datas[8]));
			m_ItemList.Add(Int32.Parse(datas[9]));
			m_WeightList.Add(Int32.Parse(datas[10]));
			m_ItemList.Add(Int32.Parse(datas[11]));
			m_WeightList.Add(Int32.Parse(datas[12]));
			m_ItemList.Add(Int32.Parse(datas[13]));
			m_WeightList.Add(Int32.Parse(datas[14]));
			m_ItemList.Add(Int32.Parse(datas[15]));
			m_WeightList.Add(Int32.Parse(datas[16]));
			m_ItemList.Add(Int32.Parse(datas[17]));
			m_WeightList.Add(Int32.Parse(datas[18]));
			m_ItemList.Add(Int32.Parse(datas[19]));
			m_WeightList.Add(Int32.Parse(datas[20]));
			m_ItemList.Add(Int32.Parse(datas[21]));
			m_WeightList.Add(Int32.Parse(datas[22]));
			m_ItemList.Add(Int32.Parse(datas[23]));
			m_WeightList.Add(Int32.Parse(datas[24]));
			m_ItemList.Add(Int32.Parse(datas[25]));
			m_WeightList.Add(Int32.Parse(datas[26]));
			m_MaxItemsList.Add(Int32.Parse(datas[27]));
			m_WeightMaxList.Add(Int32.Parse(datas[28]));
			m_MaxItemsList.Add(Int32.Parse(datas[29]));
			m_WeightMaxList.Add(Int32.Parse(datas[30]));
			m_MaxItemsList.Add(Int32.Parse(datas[31]));
			m_WeightMaxList.Add(Int32.Parse(datas[32]));
			m_MaxItemsList.Add(Int32.Parse(datas[33]));
			m_WeightMaxList.Add(Int32.Parse(datas[34]));
			m_MaxItemsList.Add(Int32.Parse(datas[35]));
			m_WeightMaxList.Add(Int32.Parse(datas[36]));
			m_SprEnterName = datas[37];
			m_EnterName = datas[38];
			m_SprHuntName = datas[39];
			// Parsed with the invariant culture, as in Load, so the stored coordinates do not
			// depend on the locale that is active when the first getter runs.
			m_HuntPosXList.Add(float.Parse(datas[40], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[41], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[42], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[43], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[44], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[45], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[46], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[47], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[48], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[49], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[50], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[51], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[52], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[53], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[54], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[55], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[56], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[57], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[58], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[59], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[60], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[61], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[62], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[63], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[64], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[65], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[66], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[67], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[68], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[69], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[70], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[71], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[72], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[73], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[74], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[75], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[76], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[77], CultureInfo.InvariantCulture));
			m_HuntPosXList.Add(float.Parse(datas[78], CultureInfo.InvariantCulture));
			m_HuntPosYList.Add(float.Parse(datas[79], CultureInfo.InvariantCulture));
			m_MoneyType = Int32.Parse(datas[80]);
			m_CcurPrice = Int32.Parse(datas[81]);
			m_WorldLevel = Int32.Parse(datas[82]);
			m_Param = Int32.Parse(datas[83]);
			m_CostNum = Int32.Parse(datas[84]);
			m_UnlcokMoneyType = Int32.Parse(datas[85]);
			m_UnlcokMoneyNum = Int32.Parse(datas[86]);
			// Same 11-entry layout as the eager path, columns 87 to 97.
			m_ItemNumList.Add(Int32.Parse(datas[87]));
			m_ItemNumList.Add(Int32.Parse(datas[88]));
			m_ItemNumList.Add(Int32.Parse(datas[89]));
			m_ItemNumList.Add(Int32.Parse(datas[90]));
			m_ItemNumList.Add(Int32.Parse(datas[91]));
			m_ItemNumList.Add(Int32.Parse(datas[92]));
			m_ItemNumList.Add(Int32.Parse(datas[93]));
			m_ItemNumList.Add(Int32.Parse(datas[94]));
			m_ItemNumList.Add(Int32.Parse(datas[95]));
			m_ItemNumList.Add(Int32.Parse(datas[96]));
			m_ItemNumList.Add(Int32.Parse(datas[97]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[98]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[99]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[100]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[101]));
			m_ItemMaxNumList.Add(Int32.Parse(datas[102]));
			m_BaseProbability = Int32.Parse(datas[103]);
			m_AddProbability = Int32.Parse(datas[104]);
			// Set before dataRow is cleared; from now on every getter returns the stored fields
			// without parsing again.
			mIsInit = true;
			// Releases the row text once every column has been copied into the fields.
			dataRow = string.Empty;
		}
		/// <summary>
		/// False until a full parse completes; a setter leaves it unchanged, so in delayed mode the
		/// first getter still runs Init even after a value was set.
		/// </summary>
		private bool mIsInit;
	}
}
