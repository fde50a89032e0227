/*
 * Holds one row mixing integer ids, float offsets, rotations and camera values, three flags and a
 * background path. Load either parses every column or, under DataProvider.IsDelayLoad, keeps the
 * text and parses only Id. After that, the first getter of any other property runs Init to parse
 * columns 1 to 19 and drop the text. A static Instance property exposes the shared DataInstance
 * table for this type.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	/// <summary>
	/// Placement and framing of a display model, read from a tab-separated row of 20 columns. float
	/// columns use float.Parse with the invariant culture's number format. Bool columns are true only
	/// when the text equals "TRUE" ignoring case, so any other text, including an empty column,
	/// gives false.
	/// </summary>
	public class Tab_FakeObject : IDataUnit
	{
		/// <summary>
		/// Shortcut to DataInstance&lt;Tab_FakeObject&gt;.Instance, giving callers the table
		/// without naming the generic type.
		/// </summary>
		public static DataInstance<Tab_FakeObject> Instance
		{
			get { return DataInstance<Tab_FakeObject>.Instance; }
		}

		private int m_Id;

		private int m_CharModelId;

		private int m_AnimaId;

		/// <summary>
		/// Columns 3 to 9 fill the three offsets, the three rotations and CameraRotationX in
		/// declaration order.
		/// </summary>
		private float m_XOffSet;

		private float m_YOffSet;

		private float m_ZOffset;

		private float m_XRotation;

		private float m_YRotation;

		private float m_ZRotation;

		private float m_CameraRotationX;

		/// <summary>
		/// Column 10; a cell of "true", "True" or "TRUE" gives true, while "1" or "yes" gives
		/// false.
		/// </summary>
		private bool m_IsPlayer;

		/// <summary>
		/// Column 11 is stored as written, unparsed and untrimmed; null until a full parse.
		/// </summary>
		private string m_BGPath;

		private float m_Scale;

		/// <summary>
		/// Columns 13 to 16, in declaration order, with Scale just before them at column 12.
		/// </summary>
		private float m_sCamYRota;

		private float m_sCamXOffset;

		private float m_sCamZOffset;

		private float m_sCamSize;

		/// <summary>
		/// Column 17; column 18 is CamFieldOfView and column 19 RongYaoTime, the last one read.
		/// </summary>
		private bool m_HasShadow;

		private float m_CamFieldOfView;

		private bool m_RongYaoTime;

		/// <summary>
		/// Once true, no getter calls Init again; Id never checks it because both Load paths set
		/// Id.
		/// </summary>
		private bool mIsInit;

		public int Id
		{
			get
			{
				return this.m_Id;
			}

			set
			{
				this.m_Id = value;
			}
		}

		public int CharModelId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_CharModelId;
			}

			set
			{
				this.m_CharModelId = value;
			}
		}

		public int AnimaId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AnimaId;
			}

			set
			{
				this.m_AnimaId = value;
			}
		}

		public float XOffSet
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_XOffSet;
			}

			set
			{
				this.m_XOffSet = value;
			}
		}

		public float YOffSet
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_YOffSet;
			}

			set
			{
				this.m_YOffSet = value;
			}
		}

		public float ZOffset
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ZOffset;
			}

			set
			{
				this.m_ZOffset = value;
			}
		}

		public float XRotation
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_XRotation;
			}

			set
			{
				this.m_XRotation = value;
			}
		}

		public float YRotation
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_YRotation;
			}

			set
			{
				this.m_YRotation = value;
			}
		}

		public float ZRotation
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ZRotation;
			}

			set
			{
				this.m_ZRotation = value;
			}
		}

		public float CameraRotationX
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_CameraRotationX;
			}

			set
			{
				this.m_CameraRotationX = value;
			}
		}

		public bool IsPlayer
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_IsPlayer;
			}

			set
			{
				this.m_IsPlayer = value;
			}
		}

		public string BGPath
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_BGPath;
			}

			set
			{
				this.m_BGPath = value;
			}
		}

		public float Scale
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Scale;
			}

			set
			{
				this.m_Scale = value;
			}
		}

		public float sCamYRota
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_sCamYRota;
			}

			set
			{
				this.m_sCamYRota = value;
			}
		}

		public float sCamXOffset
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_sCamXOffset;
			}

			set
			{
				this.m_sCamXOffset = value;
			}
		}

		public float sCamZOffset
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_sCamZOffset;
			}

			set
			{
				this.m_sCamZOffset = value;
			}
		}

		public float sCamSize
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_sCamSize;
			}

			set
			{
				this.m_sCamSize = value;
			}
		}

		public bool HasShadow
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_HasShadow;
			}

			set
			{
				this.m_HasShadow = value;
			}
		}

		public float CamFieldOfView
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_CamFieldOfView;
			}

			set
			{
				this.m_CamFieldOfView = value;
			}
		}

		public bool RongYaoTime
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_RongYaoTime;
			}

			set
			{
				this.m_RongYaoTime = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed now; a row with no tab throws
				// ArgumentOutOfRangeException.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] array = dataRow.Split('\t');
			this.m_Id = int.Parse(array[0]);
			this.m_CharModelId = int.Parse(array[1]);
			this.m_AnimaId = int.Parse(array[2]);
			// With the invariant culture, "1.5" reads as 1.5 whatever the machine locale; a comma
			// counts as a thousands separator, so "1,5" reads as 15.
			this.m_XOffSet = float.Parse(array[3], CultureInfo.InvariantCulture);
			this.m_YOffSet = float.Parse(array[4], CultureInfo.InvariantCulture);
			this.m_ZOffset = float.Parse(array[5], CultureInfo.InvariantCulture);
			this.m_XRotation = float.Parse(array[6], CultureInfo.InvariantCulture);
			this.m_YRotation = float.Parse(array[7], CultureInfo.InvariantCulture);
			this.m_ZRotation = float.Parse(array[8], CultureInfo.InvariantCulture);
			this.m_CameraRotationX = float.Parse(array[9], CultureInfo.InvariantCulture);
			// The cell is upper-cased first, so case does not matter, but surrounding spaces are
			// not trimmed, so " true" gives false.
			this.m_IsPlayer = (array[10].ToUpper().Equals("TRUE"));
			this.m_BGPath = array[11];
			this.m_Scale = float.Parse(array[12], CultureInfo.InvariantCulture);
			this.m_sCamYRota = float.Parse(array[13], CultureInfo.InvariantCulture);
			this.m_sCamXOffset = float.Parse(array[14], CultureInfo.InvariantCulture);
			this.m_sCamZOffset = float.Parse(array[15], CultureInfo.InvariantCulture);
			this.m_sCamSize = float.Parse(array[16], CultureInfo.InvariantCulture);
			this.m_HasShadow = (array[17].ToUpper().Equals("TRUE"));
			this.m_CamFieldOfView = float.Parse(array[18], CultureInfo.InvariantCulture);
			this.m_RongYaoTime = (array[19].ToUpper().Equals("TRUE"));
			// Set only after every column parsed; an exception anywhere earlier leaves the row
			// unmarked.
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Deferred parse run by the first getter other than Id; it mirrors Load's column mapping
		/// from column 1 on, so both must change together.
		/// </summary>
		private void Init()
		{
			// If no delayed Load stored text, dataRow is empty, the split yields one element, and
			// array[1] throws IndexOutOfRangeException.
			string[] array = this.dataRow.Split('\t');
			this.m_CharModelId = int.Parse(array[1]);
			this.m_AnimaId = int.Parse(array[2]);
			this.m_XOffSet = float.Parse(array[3], CultureInfo.InvariantCulture);
			this.m_YOffSet = float.Parse(array[4], CultureInfo.InvariantCulture);
			this.m_ZOffset = float.Parse(array[5], CultureInfo.InvariantCulture);
			this.m_XRotation = float.Parse(array[6], CultureInfo.InvariantCulture);
			this.m_YRotation = float.Parse(array[7], CultureInfo.InvariantCulture);
			this.m_ZRotation = float.Parse(array[8], CultureInfo.InvariantCulture);
			this.m_CameraRotationX = float.Parse(array[9], CultureInfo.InvariantCulture);
			this.m_IsPlayer = (array[10].ToUpper().Equals("TRUE"));
			this.m_BGPath = array[11];
			this.m_Scale = float.Parse(array[12], CultureInfo.InvariantCulture);
			this.m_sCamYRota = float.Parse(array[13], CultureInfo.InvariantCulture);
			this.m_sCamXOffset = float.Parse(array[14], CultureInfo.InvariantCulture);
			this.m_sCamZOffset = float.Parse(array[15], CultureInfo.InvariantCulture);
			this.m_sCamSize = float.Parse(array[16], CultureInfo.InvariantCulture);
			this.m_HasShadow = (array[17].ToUpper().Equals("TRUE"));
			this.m_CamFieldOfView = float.Parse(array[18], CultureInfo.InvariantCulture);
			this.m_RongYaoTime = (array[19].ToUpper().Equals("TRUE"));
			this.mIsInit = true;
			// Cleared after the flag is set; with mIsInit true the text is never read again.
			this.dataRow = string.Empty;
		}
	}
}
