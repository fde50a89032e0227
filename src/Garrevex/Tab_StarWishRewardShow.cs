/*
 * Holds one thirty-column tab-separated row keyed by ModelTypeId: fourteen item ids, fourteen
 * matching item counts and a final integer paramSec. Load fills the two lists and paramSec
 * straight away, or under DataProvider.IsDelayLoad stores the row and parses only the key, and
 * Init fills the rest on the first read of ItemIDList, ItemNumList or paramSec. GetId reports
 * ModelTypeId as the row's id.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StarWishRewardShow:IDataUnit
    {


		private int m_ModelTypeId;
		public int ModelTypeId
		{
			get
			{ return m_ModelTypeId; } 
			set { m_ModelTypeId = value;}
		}

		/// <summary>
		/// Columns 1 to 14 in order; entry i pairs with ItemNumList[i] from column 15 + i, so
		/// column 3 gives ItemIDList[2] and its count comes from column 17.
		/// </summary>
		private List<int> m_ItemIDList = new List<int>();
		public List<int> ItemIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_ItemIDList;
			} 
			set { m_ItemIDList = value;}
		}

		/// <summary>
		/// Columns 15 to 28; both lists reach fourteen entries after one load because every column
		/// is added unconditionally, zeros included.
		/// </summary>
		private List<int> m_ItemNumList = new List<int>();
		public List<int> ItemNumList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_ItemNumList;
			} 
			set { m_ItemNumList = value;}
		}

		private int m_paramSec;
		public int paramSec
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_paramSec;
			} 
			set { m_paramSec = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ModelTypeId = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_ModelTypeId = int.Parse(splits[0]);
			// Each Add appends to the list created at field initialisation, so calling Load twice
			// on one instance in eager mode leaves twenty-eight entries in each list, the second
			// row's values after the first.
			m_ItemIDList.Add(int.Parse(splits[1]));
			m_ItemIDList.Add(int.Parse(splits[2]));
			m_ItemIDList.Add(int.Parse(splits[3]));
			m_ItemIDList.Add(int.Parse(splits[4]));
			m_ItemIDList.Add(int.Parse(splits[5]));
			m_ItemIDList.Add(int.Parse(splits[6]));
			m_ItemIDList.Add(int.Parse(splits[7]));
			m_ItemIDList.Add(int.Parse(splits[8]));
			m_ItemIDList.Add(int.Parse(splits[9]));
			m_ItemIDList.Add(int.Parse(splits[10]));
			m_ItemIDList.Add(int.Parse(splits[11]));
			m_ItemIDList.Add(int.Parse(splits[12]));
			m_ItemIDList.Add(int.Parse(splits[13]));
			m_ItemIDList.Add(int.Parse(splits[14]));
			m_ItemNumList.Add(int.Parse(splits[15]));
			m_ItemNumList.Add(int.Parse(splits[16]));
			m_ItemNumList.Add(int.Parse(splits[17]));
			m_ItemNumList.Add(int.Parse(splits[18]));
			m_ItemNumList.Add(int.Parse(splits[19]));
			m_ItemNumList.Add(int.Parse(splits[20]));
			m_ItemNumList.Add(int.Parse(splits[21]));
			m_ItemNumList.Add(int.Parse(splits[22]));
			m_ItemNumList.Add(int.Parse(splits[23]));
			m_ItemNumList.Add(int.Parse(splits[24]));
			m_ItemNumList.Add(int.Parse(splits[25]));
			m_ItemNumList.Add(int.Parse(splits[26]));
			m_ItemNumList.Add(int.Parse(splits[27]));
			m_ItemNumList.Add(int.Parse(splits[28]));
			// paramSec is column 29, the last one read; a row with fewer than thirty columns
			// throws IndexOutOfRangeException, and any empty numeric column throws FormatException
			// from int.Parse.
			m_paramSec = int.Parse(splits[29]);
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return ModelTypeId;
        }

		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_ItemIDList.Add(int.Parse(splits[1]));
			m_ItemIDList.Add(int.Parse(splits[2]));
			m_ItemIDList.Add(int.Parse(splits[3]));
			m_ItemIDList.Add(int.Parse(splits[4]));
			m_ItemIDList.Add(int.Parse(splits[5]));
			m_ItemIDList.Add(int.Parse(splits[6]));
			m_ItemIDList.Add(int.Parse(splits[7]));
			m_ItemIDList.Add(int.Parse(splits[8]));
			m_ItemIDList.Add(int.Parse(splits[9]));
			m_ItemIDList.Add(int.Parse(splits[10]));
			m_ItemIDList.Add(int.Parse(splits[11]));
			m_ItemIDList.Add(int.Parse(splits[12]));
			m_ItemIDList.Add(int.Parse(splits[13]));
			m_ItemIDList.Add(int.Parse(splits[14]));
			m_ItemNumList.Add(int.Parse(splits[15]));
			m_ItemNumList.Add(int.Parse(splits[16]));
			m_ItemNumList.Add(int.Parse(splits[17]));
			m_ItemNumList.Add(int.Parse(splits[18]));
			m_ItemNumList.Add(int.Parse(splits[19]));
			m_ItemNumList.Add(int.Parse(splits[20]));
			m_ItemNumList.Add(int.Parse(splits[21]));
			m_ItemNumList.Add(int.Parse(splits[22]));
			m_ItemNumList.Add(int.Parse(splits[23]));
			m_ItemNumList.Add(int.Parse(splits[24]));
			m_ItemNumList.Add(int.Parse(splits[25]));
			m_ItemNumList.Add(int.Parse(splits[26]));
			m_ItemNumList.Add(int.Parse(splits[27]));
			m_ItemNumList.Add(int.Parse(splits[28]));
			m_paramSec = int.Parse(splits[29]);
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_StarWishRewardShowProvider : DataInstance<Tab_StarWishRewardShow>
    {

    }
}
