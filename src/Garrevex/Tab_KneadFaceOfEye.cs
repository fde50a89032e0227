/*
 * Holds one tab-separated row keyed by Id: two ints, MenPai and Sex, eight floats for offset,
 * scale and X and Y limits, and two strings for a resource path and an icon. Load either parses
 * all thirteen columns at once, or under DataProvider.IsDelayLoad stores the row and parses only
 * Id. In the delayed case, the first read of any other property runs Init, which parses columns 1
 * to 12, sets mIsInit and clears the stored row.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_KneadFaceOfEye : IDataUnit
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
        private int m_MenPai;
		public int MenPai 
		{
		get
		{
			// Every property except Id guards on mIsInit like this, so the row is parsed once, on
			// first access.
			if(false == mIsInit)
			{
				Init();
			}
			return m_MenPai;
		}
		set
		{
			m_MenPai=value;
		}
		}
        private int m_Sex;
		public int Sex 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_Sex;
		}
		set
		{
			m_Sex=value;
		}
		}
        private float m_EyeOffX;
		public float EyeOffX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeOffX;
		}
		set
		{
			m_EyeOffX=value;
		}
		}
        private float m_EyeOffY;
		public float EyeOffY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeOffY;
		}
		set
		{
			m_EyeOffY=value;
		}
		}
        private float m_EyeScaleX;
		public float EyeScaleX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeScaleX;
		}
		set
		{
			m_EyeScaleX=value;
		}
		}
        private float m_EyeScaleY;
		public float EyeScaleY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeScaleY;
		}
		set
		{
			m_EyeScaleY=value;
		}
		}
        private float m_EyeXLimitMin;
		public float EyeXLimitMin 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeXLimitMin;
		}
		set
		{
			m_EyeXLimitMin=value;
		}
		}
        private float m_EyeXLimitMax;
		public float EyeXLimitMax 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeXLimitMax;
		}
		set
		{
			m_EyeXLimitMax=value;
		}
		}
        private float m_EyeYLimitMin;
		public float EyeYLimitMin 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeYLimitMin;
		}
		set
		{
			m_EyeYLimitMin=value;
		}
		}
        private float m_EyeYLimitMax;
		public float EyeYLimitMax 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeYLimitMax;
		}
		set
		{
			m_EyeYLimitMax=value;
		}
		}
        private string m_EyeResPath;
		public string EyeResPath 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeResPath;
		}
		set
		{
			m_EyeResPath=value;
		}
		}
        private string m_EyeIcon;
		public string EyeIcon 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_EyeIcon;
		}
		set
		{
			m_EyeIcon=value;
		}
		}
		
        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        string dataRow = string.Empty;
        private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  // The key is the text before the first tab; with no tab, IndexOf returns -1 and
			  // Substring throws.
			  m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			// The row needs at least thirteen columns or indexing temp throws; columns past 12 are
			// ignored.
			var temp = dataRow.Split('\t');
			m_Id = int.Parse(temp[0]);
			m_MenPai = int.Parse(temp[1]);
			m_Sex = int.Parse(temp[2]);
			// Floats use the invariant culture, so a cell such as 0.25 parses the same under any
			// system locale, while int.Parse above uses the current culture.
			m_EyeOffX = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_EyeOffY = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_EyeScaleX = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_EyeScaleY = float.Parse(temp[6], CultureInfo.InvariantCulture);
			// Columns 7 and 8 give the X limits and columns 9 and 10 the Y limits, each as a
			// minimum followed by a maximum.
			m_EyeXLimitMin = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_EyeXLimitMax = float.Parse(temp[8], CultureInfo.InvariantCulture);
			m_EyeYLimitMin = float.Parse(temp[9], CultureInfo.InvariantCulture);
			m_EyeYLimitMax = float.Parse(temp[10], CultureInfo.InvariantCulture);
			// The path and icon cells are stored as they are, without trimming or parsing.
			m_EyeResPath = temp[11];
			m_EyeIcon = temp[12];
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_MenPai = int.Parse(temp[1]);
			m_Sex = int.Parse(temp[2]);
			m_EyeOffX = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_EyeOffY = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_EyeScaleX = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_EyeScaleY = float.Parse(temp[6], CultureInfo.InvariantCulture);
			m_EyeXLimitMin = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_EyeXLimitMax = float.Parse(temp[8], CultureInfo.InvariantCulture);
			m_EyeYLimitMin = float.Parse(temp[9], CultureInfo.InvariantCulture);
			m_EyeYLimitMax = float.Parse(temp[10], CultureInfo.InvariantCulture);
			m_EyeResPath = temp[11];
			m_EyeIcon = temp[12];
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
