/*
 * Holds one tab-separated row keyed by Id with two poses, near and far, each made of a position
 * and a rotation as three floats. Load either parses all thirteen columns at once, or under
 * DataProvider.IsDelayLoad stores the raw string and reads only Id. In the delayed case, the first
 * read of any pose property runs Init, which parses columns 1 to 12, sets mIsInit and clears the
 * string, so every later read returns the cached field. Id is read without Init.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_KneadFaceFakeObjMovePos : IDataUnit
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
        private float m_NearPosX;
		public float NearPosX 
		{
		get
		{
			// Each pose getter checks mIsInit, so reading NearPosX first in delayed mode, for
			// example, also fills the other eleven floats at once.
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearPosX;
		}
		// In delayed mode, a value set before the first read is overwritten when a later get runs
		// Init, because the setter leaves mIsInit false.
		set
		{
			m_NearPosX=value;
		}
		}
        private float m_NearPosY;
		public float NearPosY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearPosY;
		}
		set
		{
			m_NearPosY=value;
		}
		}
        private float m_NearPosZ;
		public float NearPosZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearPosZ;
		}
		set
		{
			m_NearPosZ=value;
		}
		}
        private float m_NearRotateX;
		public float NearRotateX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearRotateX;
		}
		set
		{
			m_NearRotateX=value;
		}
		}
        private float m_NearRotateY;
		public float NearRotateY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearRotateY;
		}
		set
		{
			m_NearRotateY=value;
		}
		}
        private float m_NearRotateZ;
		public float NearRotateZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_NearRotateZ;
		}
		set
		{
			m_NearRotateZ=value;
		}
		}
        private float m_FarPosX;
		public float FarPosX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarPosX;
		}
		set
		{
			m_FarPosX=value;
		}
		}
        private float m_FarPosY;
		public float FarPosY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarPosY;
		}
		set
		{
			m_FarPosY=value;
		}
		}
        private float m_FarPosZ;
		public float FarPosZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarPosZ;
		}
		set
		{
			m_FarPosZ=value;
		}
		}
        private float m_FarRotateX;
		public float FarRotateX 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarRotateX;
		}
		set
		{
			m_FarRotateX=value;
		}
		}
        private float m_FarRotateY;
		public float FarRotateY 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarRotateY;
		}
		set
		{
			m_FarRotateY=value;
		}
		}
        private float m_FarRotateZ;
		public float FarRotateZ 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FarRotateZ;
		}
		set
		{
			m_FarRotateZ=value;
		}
		}
		
        /// <summary>
        /// Holds the raw row only from a delayed Load until the first Init.
        /// </summary>
        string dataRow = string.Empty;
        private bool mIsInit = false;
		/// <summary>
		/// All twelve floats are parsed with the invariant culture, so table files use '.'
		/// decimals.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  // The key is the text before the first tab, so a row starting with 3 and a tab gives
			  // 3; a row with no tab makes IndexOf return -1 and Substring throw.
			  m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			var temp = dataRow.Split('\t');
			m_Id = int.Parse(temp[0]);
			// Columns 1 to 6 are the near position X, Y, Z followed by the near rotation X, Y, Z;
			// columns 7 to 12 repeat the pattern for far.
			m_NearPosX = float.Parse(temp[1], CultureInfo.InvariantCulture);
			m_NearPosY = float.Parse(temp[2], CultureInfo.InvariantCulture);
			m_NearPosZ = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_NearRotateX = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_NearRotateY = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_NearRotateZ = float.Parse(temp[6], CultureInfo.InvariantCulture);
			m_FarPosX = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_FarPosY = float.Parse(temp[8], CultureInfo.InvariantCulture);
			m_FarPosZ = float.Parse(temp[9], CultureInfo.InvariantCulture);
			m_FarRotateX = float.Parse(temp[10], CultureInfo.InvariantCulture);
			m_FarRotateY = float.Parse(temp[11], CultureInfo.InvariantCulture);
			m_FarRotateZ = float.Parse(temp[12], CultureInfo.InvariantCulture);
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		/// <summary>
		/// Mirrors Load's parse without the key; it needs a row with at least thirteen columns or
		/// indexing temp throws.
		/// </summary>
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_NearPosX = float.Parse(temp[1], CultureInfo.InvariantCulture);
			m_NearPosY = float.Parse(temp[2], CultureInfo.InvariantCulture);
			m_NearPosZ = float.Parse(temp[3], CultureInfo.InvariantCulture);
			m_NearRotateX = float.Parse(temp[4], CultureInfo.InvariantCulture);
			m_NearRotateY = float.Parse(temp[5], CultureInfo.InvariantCulture);
			m_NearRotateZ = float.Parse(temp[6], CultureInfo.InvariantCulture);
			m_FarPosX = float.Parse(temp[7], CultureInfo.InvariantCulture);
			m_FarPosY = float.Parse(temp[8], CultureInfo.InvariantCulture);
			m_FarPosZ = float.Parse(temp[9], CultureInfo.InvariantCulture);
			m_FarRotateX = float.Parse(temp[10], CultureInfo.InvariantCulture);
			m_FarRotateY = float.Parse(temp[11], CultureInfo.InvariantCulture);
			m_FarRotateZ = float.Parse(temp[12], CultureInfo.InvariantCulture);
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
