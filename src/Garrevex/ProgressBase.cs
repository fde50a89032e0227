/*
 * Parses tab-separated rows into progress records with an ID, a duration, text, an icon, an
 * animation id and a damage-interrupt flag. With DataProvider.IsDelayLoad on, only the ID is
 * parsed in Load; Init fills the rest on the first read of any other property.
 */
using System;

namespace Garrevex
{
	public class Tab_ProgressBase : IDataUnit
	{
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Layout: 0 ID, 1 Duration, 2 Text, 3 Icon, 4 AnimationID, 5 CanDamageInterrupt. Text and
		/// Icon stay as raw strings.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			m_Duration = int.Parse(datas[index++]);
			m_Text = datas[index++];
			m_Icon = datas[index++];
			m_AnimationID = int.Parse(datas[index++]);
			// Only a cell that upper-cases to "TRUE" sets the flag; "false", "0" and an empty cell
			// all leave it false.
			m_CanDamageInterrupt = (datas[index++].ToUpper().Equals("TRUE") ? 1 : 0) == 1;

			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public int Duration
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Duration;
		    }

		    set
		    {
			    this.m_Duration = value;
		    }
		}
		public string Text
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Text;
		    }

		    set
		    {
			    this.m_Text = value;
		    }
		}
		public string Icon
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Icon;
		    }

		    set
		    {
			    this.m_Icon = value;
		    }
		}
		public int AnimationID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AnimationID;
		    }

		    set
		    {
			    this.m_AnimationID = value;
		    }
		}
		public bool CanDamageInterrupt
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CanDamageInterrupt;
		    }

		    set
		    {
			    this.m_CanDamageInterrupt = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			m_Duration = int.Parse(datas[index++]);
			m_Text = datas[index++];
			m_Icon = datas[index++];
			m_AnimationID = int.Parse(datas[index++]);
			m_CanDamageInterrupt = (datas[index++].ToUpper().Equals("TRUE") ? 1 : 0) == 1;
			mIsInit = true;
			// After this, mIsInit is true, so no later getter can reach the emptied row.
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private int m_Duration;
	    private string m_Text;
	    private string m_Icon;
	    private int m_AnimationID;
	    private bool m_CanDamageInterrupt;

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		
	}

	public class Tab_ProgressBaseProvider : DataInstance<Tab_ProgressBase>
	{
	}
}
