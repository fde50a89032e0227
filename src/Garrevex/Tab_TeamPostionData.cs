/*
 * Holds one tab-separated row of nine columns: an integer key, seven floating-point columns and
 * one integer. Load parses the row immediately unless DataProvider.IsDelayLoad is set; then it
 * keeps the raw row and parses only the key, and the first read of any other property runs Init.
 * Both paths read floats with the invariant culture, whose decimal separator is a dot. Under
 * float.Parse's default styles a cell "1,5" therefore reads as 15, because the comma is taken as a
 * group separator.
 */
using System;
using System.Globalization;
namespace Garrevex
{
	public class Tab_TeamPostion : IDataUnit
	{		
		int m_Id;
		public  int  Id
		{
			get { return m_Id;}
			set { m_Id = value;}
		}	
		float m_PosX;
		public  float  PosX
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_PosX;
			}
			set { m_PosX = value;}
		}
		float m_PosY;
		public  float  PosY
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_PosY;
			}
			set { m_PosY = value;}
		}
		float m_PosZ;
		public  float  PosZ
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_PosZ;
			}
			set { m_PosZ = value;}
		}
		float m_XRotation;
		public  float  XRotation
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_XRotation;
			}
			set { m_XRotation = value;}
		}
		float m_YRotation;
		public  float  YRotation
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_YRotation;
			}
			set { m_YRotation = value;}
		}
		float m_ZRotation;
		public  float  ZRotation
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_ZRotation;
			}
			set { m_ZRotation = value;}
		}
		float m_Scale;
		public  float  Scale
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_Scale;
			}
			set { m_Scale = value;}
		}
		int m_AnimationID;
		public  int  AnimationID
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_AnimationID;
			}
			set { m_AnimationID = value;}
		}
		string dataRow=string.Empty;
		/// <summary>
		/// 暂时把加载分成2部分
		/// </summary>
		//拆分析加载
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				// The key is the text before the first tab; without a tab, IndexOf gives -1 and
				// Substring throws.
				this.m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				// Columns 1 to 7 are floats in the order PosX, PosY, PosZ, XRotation, YRotation,
				// ZRotation, Scale, and column 8 is AnimationID. A row shorter than nine columns
				// throws.
				string[] tArray = dataRow.Split('\t');
				m_Id = int.Parse(tArray[0]);
				// float.Parse uses the invariant culture, so a value such as "1.5" is read
				// the same under any current culture.
				m_PosX = float.Parse(tArray[1], CultureInfo.InvariantCulture);
				m_PosY = float.Parse(tArray[2], CultureInfo.InvariantCulture);
				m_PosZ = float.Parse(tArray[3], CultureInfo.InvariantCulture);
				m_XRotation = float.Parse(tArray[4], CultureInfo.InvariantCulture);
				m_YRotation = float.Parse(tArray[5], CultureInfo.InvariantCulture);
				m_ZRotation = float.Parse(tArray[6], CultureInfo.InvariantCulture);
				m_Scale = float.Parse(tArray[7], CultureInfo.InvariantCulture);
				m_AnimationID = int.Parse(tArray[8]);

				mIsInit = true;
			}
		}
		
		public int GetId()
		{
			return this.Id;
		}

		bool mIsInit=false;
		void Init()
		{
		
			string[] tArray = this.dataRow.Split('\t');
			// Repeats Load's invariant-culture parsing, so the same row yields the same floats in
			// delayed and eager mode.
			m_PosX = float.Parse(tArray[1], CultureInfo.InvariantCulture);
			m_PosY = float.Parse(tArray[2], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(tArray[3], CultureInfo.InvariantCulture);
			m_XRotation = float.Parse(tArray[4], CultureInfo.InvariantCulture);
			m_YRotation = float.Parse(tArray[5], CultureInfo.InvariantCulture);
			m_ZRotation = float.Parse(tArray[6], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(tArray[7], CultureInfo.InvariantCulture);
			m_AnimationID = int.Parse(tArray[8]);

			// Set only after all eight parses succeed; a failed parse leaves the row stored, and
			// the next read retries.
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_TeamPostion

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_TeamPostion">Tab_TeamPostion</see>	
	///</summary>
	public class Tab_TeamPostionProvider : DataInstance<Tab_TeamPostion>
	{

	}
} //end of namespace
