/*
 * Turns one tab-separated row of eight columns into an Id, five integers and two strings. The
 * parsing happens during Load, or, when DataProvider.IsDelayLoad is true, in Init on the first
 * read of any property but Id. mIsInit records that the row has been parsed, after which Init
 * empties dataRow.
 */
namespace Garrevex
{ 
	public class Tab_KneadFaceOClothing : IDataUnit
	{
		int m_Id;
		int m_MenPai;
		int m_Sex;
		int m_PupilColor;
		string m_PupilIcon;
		int m_HairModelId;
		string m_HairModelIcon;
		int m_PlayerSkinBaseId;
		bool mIsInit;

		/// <summary>
		/// Unlike the other properties this one never calls Init, since Load parses the Id in both
		/// modes.
		/// </summary>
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
		
		public int MenPai
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_MenPai;
			}
			set
			{
				m_MenPai = value;
			}
		}
		
		public int Sex
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_Sex;
			}
			set
			{
				m_Sex = value;
			}
		}
		
		public int PupilColor
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_PupilColor;
			}
			set
			{
				m_PupilColor = value;
			}
		}
		
		public string PupilIcon
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_PupilIcon;
			}
			set
			{
				m_PupilIcon = value;
			}
		}
		
		public int HairModelId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_HairModelId;
			}
			set
			{
				m_HairModelId = value;
			}
		}
		
		public string HairModelIcon
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_HairModelIcon;
			}
			set
			{
				m_HairModelIcon = value;
			}
		}
		
		public int PlayerSkinBaseId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_PlayerSkinBaseId;
			}
			set
			{
				m_PlayerSkinBaseId = value;
			}
		}
		

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Id is the text before the first tab; a row without a tab makes Substring throw
				// ArgumentOutOfRangeException.
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			// Eager mode reads columns 0 to 7 in order; fewer than 8 columns throws
			// IndexOutOfRangeException.
			var datas = dataRow.Split('\t');
			m_Id = int.Parse(datas[0]);
			m_MenPai = int.Parse(datas[1]);
			m_Sex = int.Parse(datas[2]);
			m_PupilColor = int.Parse(datas[3]);
			m_PupilIcon = datas[4];
			m_HairModelId = int.Parse(datas[5]);
			m_HairModelIcon = datas[6];
			m_PlayerSkinBaseId = int.Parse(datas[7]);
			mIsInit = true;
		}

		/// <summary>
		/// Returns the Id property, which is m_Id whether or not the row has been fully parsed.
		/// </summary>
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_MenPai = int.Parse(datas[1]);
			m_Sex = int.Parse(datas[2]);
			m_PupilColor = int.Parse(datas[3]);
			m_PupilIcon = datas[4];
			m_HairModelId = int.Parse(datas[5]);
			m_HairModelIcon = datas[6];
			m_PlayerSkinBaseId = int.Parse(datas[7]);
			mIsInit = true;
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

}
