/*
 * Holds one twelve-column tab-separated row describing a sound: id, path string, pan level, volume
 * and minimum distance, a loop flag, delay and fade-in/fade-out times, a next sound id, an integer
 * wait time and a scene-BGM flag. Load either parses every column at once or, while
 * DataProvider.IsDelayLoad is set, stores the row and parses only the id. The first read of any
 * other property then calls Init, which parses the stored row, marks the instance initialised and
 * drops the text.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_Sounds:IDataUnit
    {


		private int m_Id;
		public int Id
		{
			get
			{ return m_Id; } 
			set { m_Id = value;}
		}

		private string m_FullPathName;
		public string FullPathName
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_FullPathName;
			} 
			// The setters do not set mIsInit, so under delayed loading a value written here before
			// any getter runs is overwritten when the first getter calls Init.
			set { m_FullPathName = value;}
		}

		private float m_PanLevel;
		public float PanLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_PanLevel;
			} 
			set { m_PanLevel = value;}
		}

		private float m_Volume;
		public float Volume
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Volume;
			} 
			set { m_Volume = value;}
		}

		private float m_MinDistance;
		public float MinDistance
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_MinDistance;
			} 
			set { m_MinDistance = value;}
		}

		private bool m_IsLoop;
		public bool IsLoop
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsLoop;
			} 
			set { m_IsLoop = value;}
		}

		private float m_Delay;
		public float Delay
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Delay;
			} 
			set { m_Delay = value;}
		}

		private float m_FadeInTime;
		public float FadeInTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_FadeInTime;
			} 
			set { m_FadeInTime = value;}
		}

		private float m_FadeOutTime;
		public float FadeOutTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_FadeOutTime;
			} 
			set { m_FadeOutTime = value;}
		}

		private int m_NextSoundId;
		public int NextSoundId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_NextSoundId;
			} 
			set { m_NextSoundId = value;}
		}

		private int m_WaitTime;
		public int WaitTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_WaitTime;
			} 
			set { m_WaitTime = value;}
		}

		private bool m_IsSceneBGM;
		public bool IsSceneBGM
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsSceneBGM;
			} 
			set { m_IsSceneBGM = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_Id = int.Parse(splits[0]);
			m_FullPathName = splits[1];
			// Float columns use the invariant culture, so 0.5 parses as one half whatever the
			// machine's locale; int columns go through int.Parse with the current culture.
			m_PanLevel = float.Parse(splits[2], CultureInfo.InvariantCulture);
			m_Volume = float.Parse(splits[3], CultureInfo.InvariantCulture);
			m_MinDistance = float.Parse(splits[4], CultureInfo.InvariantCulture);
			// The flag is true only when the column uppercases to TRUE, so true, True and TRUE all
			// give true while 1, yes or an empty column give false without throwing.
			m_IsLoop = (splits[5].ToUpper().Equals("TRUE"));
			m_Delay = float.Parse(splits[6], CultureInfo.InvariantCulture);
			m_FadeInTime = float.Parse(splits[7], CultureInfo.InvariantCulture);
			m_FadeOutTime = float.Parse(splits[8], CultureInfo.InvariantCulture);
			m_NextSoundId = int.Parse(splits[9]);
			m_WaitTime = int.Parse(splits[10]);
			m_IsSceneBGM = (splits[11].ToUpper().Equals("TRUE"));
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return Id;
        }

		/// <summary>
		/// Must stay in step with the eager branch of Load column for column; splits[11] is the
		/// last index read, so a row with fewer than twelve columns throws IndexOutOfRangeException
		/// here.
		/// </summary>
		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_FullPathName = splits[1];
			m_PanLevel = float.Parse(splits[2], CultureInfo.InvariantCulture);
			m_Volume = float.Parse(splits[3], CultureInfo.InvariantCulture);
			m_MinDistance = float.Parse(splits[4], CultureInfo.InvariantCulture);
			m_IsLoop = (splits[5].ToUpper().Equals("TRUE"));
			m_Delay = float.Parse(splits[6], CultureInfo.InvariantCulture);
			m_FadeInTime = float.Parse(splits[7], CultureInfo.InvariantCulture);
			m_FadeOutTime = float.Parse(splits[8], CultureInfo.InvariantCulture);
			m_NextSoundId = int.Parse(splits[9]);
			m_WaitTime = int.Parse(splits[10]);
			m_IsSceneBGM = (splits[11].ToUpper().Equals("TRUE"));
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_SoundsProvider : DataInstance<Tab_Sounds>
    {

    }
}
