/*
 * Holds one tab-separated row keyed by Id: two int IDs, plus a position and a scale as three
 * floats each. Load either parses all nine columns at once, or under DataProvider.IsDelayLoad
 * keeps the raw string and reads only Id. In the delayed case, the first read of any other
 * property runs Init, which parses columns 1 to 8, sets mIsInit and clears the string. Id is read
 * without Init.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_HunJiangShanghenParam : IDataUnit
    {
        private int m_Id;
		public int Id 
		{
		get
		{
			return m_Id;
		}
		set
		{
			m_Id=value;
		}
		}
        private int m_ShangZhenID;
		public int ShangZhenID 
		{
		get
		{
			// Every property but Id checks mIsInit this way, so the first access in delayed mode
			// pays for parsing the whole row once.
			if(false == mIsInit)
			{
				Init();
			}
			return m_ShangZhenID;
		}
		set
		{
			m_ShangZhenID=value;
		}
		}
        private int m_HunJIangID;
		public int HunJIangID 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_HunJIangID;
		}
		set
		{
			m_HunJIangID=value;
		}
		}
        private float m_PosX;
		public float PosX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PosX;
		}
		set
		{
			m_PosX=value;
		}
		}
        private float m_PosY;
		public float PosY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PosY;
		}
		set
		{
			m_PosY=value;
		}
		}
        private float m_PosZ;
		public float PosZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PosZ;
		}
		set
		{
			m_PosZ=value;
		}
		}
        private float m_ScaleX;
		public float ScaleX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_ScaleX;
		}
		set
		{
			m_ScaleX=value;
		}
		}
        private float m_ScaleY;
		public float ScaleY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_ScaleY;
		}
		set
		{
			m_ScaleY=value;
		}
		}
        private float m_ScaleZ;
		public float ScaleZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_ScaleZ;
		}
		set
		{
			m_ScaleZ=value;
		}
		}
		
        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        string dataRow = string.Empty;
        private bool mIsInit = false;
		/// <summary>
		/// float.Parse uses the invariant culture, so a value such as "1.5" parses the same on every
		/// machine.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  // The key is the text before the first tab, so a row starting with 42 and a tab
			  // gives 42; with no tab, IndexOf gives -1 and Substring throws.
			  m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			// The row needs at least nine columns or indexing temp throws; columns 3 to 5 are X,
			// Y, Z of the position and columns 6 to 8 of the scale.
			var temp = dataRow.Split('\t');
			m_Id = int.Parse(temp[0]);
			m_ShangZhenID = int.Parse(temp[1]);
			m_HunJIangID = int.Parse(temp[2]);
			m_PosX = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_PosY = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_ScaleX = float.Parse(temp[6], CultureInfo.InvariantCulture);
			m_ScaleY = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_ScaleZ = float.Parse(temp[8], CultureInfo.InvariantCulture);
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_ShangZhenID = int.Parse(temp[1]);
			m_HunJIangID = int.Parse(temp[2]);
			m_PosX = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_PosY = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_ScaleX = float.Parse(temp[6], CultureInfo.InvariantCulture);
			m_ScaleY = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_ScaleZ = float.Parse(temp[8], CultureInfo.InvariantCulture);
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
