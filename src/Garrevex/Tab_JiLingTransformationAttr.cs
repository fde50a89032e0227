/*
 * Stores one four-column row of a tab-separated table: an Id followed by three integer ids.
 * Parsing happens in Load unless DataProvider.IsDelayLoad is set. In that case Load reads only the
 * Id, and the first getter of any other property calls Init to parse columns 1 to 3.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_JiLingTransformationAttr:IDataUnit
	{
		private int m_Id;
		private int m_AttrId;
		private int m_AttrPercentId;
		private int m_TransformationAttrId;
		private bool mIsInit=false;
		
		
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
		public int AttrId
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrId;
			}
			set
			{
				m_AttrId = value;
			}
		}
		public int AttrPercentId
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrPercentId;
			}
			set
			{
				m_AttrPercentId = value;
			}
		}
		public int TransformationAttrId
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_TransformationAttrId;
			}
			set
			{
				m_TransformationAttrId = value;
			}
		}
		

		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_AttrId = int.Parse(param[1]);
				m_AttrPercentId = int.Parse(param[2]);
				m_TransformationAttrId = int.Parse(param[3]);
				mIsInit=true;
			}

		}
		
		public int GetId()
		{
			return Id;
		}
		
		/// <summary>
		/// Holds the raw row only between a delayed Load and Init; Init resets it to empty
		/// afterwards, so the row text is not held once its fields are parsed.
		/// </summary>
		private string dataRow=string.Empty;
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_AttrId = int.Parse(param[1]);
			m_AttrPercentId = int.Parse(param[2]);
			m_TransformationAttrId = int.Parse(param[3]);
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
