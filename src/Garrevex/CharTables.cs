/*
 * Defines table records that are built from tab-separated text rows and exposed as properties,
 * with provider types declared beside them. Load fills a record in one of two modes chosen by
 * DataProvider.IsDelayLoad. In eager mode it parses every column at once. In delay mode it parses
 * only the ID from column 0 and keeps the raw row. After that, every getter except Id checks the
 * shared mIsInit flag and calls the private Init, which parses columns 1 onward with the same
 * layout as Load and then drops the row. Load must therefore run before any non-ID getter, and
 * only once per record, because list columns are appended rather than replaced.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Garrevex;

namespace Garrevex{
    public partial class Tab_CharAnimProvider : DataInstance<Garrevex.Tab_CharAnim>{};	
    
    
	/// <summary>
	/// Record with an ID, one int and an int list, read from a row of at least seven columns. Load
	/// and Init read the same column positions, so a layout change must be made in both methods, or
	/// records loaded eagerly and records loaded lazily will hold different values for the same
	/// row.
	/// </summary>
	public class Tab_CharAnimEffect : Garrevex.IDataUnit
    {
        /// <summary>
        /// Set inside Load in both modes, so it is valid as soon as Load returns. In delay mode the
        /// other fields keep their default values until a getter runs Init.
        /// </summary>
        private int m_Id;
        
		private int m_AnimiD;
		
        private System.Collections.Generic.List<int> m_EffectIDList = new System.Collections.Generic.List<int>();	
        
		/// <summary>
		/// Id has no mIsInit check, so reading it, or calling GetId, never forces the rest of a
		/// delayed row to be parsed. Setting it changes only this field. Init never reads column 0,
		/// so an assigned Id survives the first read of any other property.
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
        
		public int AnimiD
        {
            get
            {
				// In delay-load mode, the first read of any non-ID property parses the whole
				// stored row once. Every later read returns the cached fields.
				if( !mIsInit ){
					Init();
				}
                return m_AnimiD;
            }
            // In delay mode, a value assigned here before the first read does not last. The setter
            // leaves mIsInit false, so the next get runs Init and parses column 1 over the
            // assigned value.
            set
            {
                m_AnimiD = value;
            }
        }
        
		public System.Collections.Generic.List<int> EffectIDList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectIDList;
            }
            set
            {
                m_EffectIDList = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Call once per record. In eager mode a second call appends five more list entries, so a
        /// record loaded twice holds ten. In delay mode a second call replaces the stored row and
        /// the ID, but once Init has run the getters no longer look at the stored row.
        /// </summary>
        public void Load(string dataRow){
			
            // In delay-load mode, only column 0 (the ID) is parsed now and the raw row is kept for
            // Init. The row must contain at least one tab, otherwise IndexOf returns -1 and
            // Substring throws.
            if(DataProvider.IsDelayLoad == true){
                // The parameter dataRow shadows the field of the same name, so this assignment is
                // the only place the field receives the row. The eager path below never stores it.
                this.dataRow = dataRow;
                // Everything before the first tab is the ID. For example, "12\t3\t..." gives 12.
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            // Only the eager path reaches here, and columns past 6 are ignored. A missing column
            // throws IndexOutOfRangeException. If any parse throws, mIsInit stays false, so a
            // later getter runs Init on the empty field row and throws again.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            // int.Parse uses the current culture with NumberStyles.Integer, so surrounding white
            // space and a leading sign are accepted. For example, " 12" gives 12 and "-3" gives
            // -3, while "12.0" throws FormatException and a value beyond Int32 throws
            // OverflowException.
            m_Id = int.Parse( rowParams[0] );
			m_AnimiD = int.Parse(rowParams[1]);
			
			// Columns 2 to 6 fill EffectIDList in order, so it always ends with exactly five
			// entries. Every column must hold an integer, even when it is unused.
			m_EffectIDList.Add(int.Parse(rowParams[2]));
			m_EffectIDList.Add(int.Parse(rowParams[3]));
			m_EffectIDList.Add(int.Parse(rowParams[4]));
			m_EffectIDList.Add(int.Parse(rowParams[5]));
			m_EffectIDList.Add(int.Parse(rowParams[6]));
			
			
            // Setting the flag here stops the getters from calling Init, which would parse the
            // empty dataRow and throw.
            mIsInit = true;
        }
	
        /// <summary>
        /// Returns the ID without touching mIsInit, so callers can look records up by ID in delay
        /// mode without parsing their remaining columns.
        /// </summary>
        public int GetId(){
            return Id;
        }

        /// <summary>
        /// This must run at most once. A second run would append the list columns again, and
        /// dataRow is already empty by then.
        /// </summary>
        private void Init(){
            // Reached only from a getter while mIsInit is false. In delay mode the stored row is
            // parsed here, so a bad column surfaces as an exception from a property read, not from
            // Load. If the record was never loaded, dataRow is empty, Split returns a single empty
            // element, and rowParams[1] throws.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			// Column 0 is not read again, because m_Id was already set by Load.
			m_AnimiD = int.Parse(rowParams[1]);
			
			// These lines append to the list that the field initialiser created. If a caller
			// assigned EffectIDList before the first read, the parsed values are added to the
			// caller's list instead.
			m_EffectIDList.Add(int.Parse(rowParams[2]));
			// If a parse fails partway, mIsInit stays false and the entries already appended
			// remain. The next read then runs Init again and appends those entries a second time.
			m_EffectIDList.Add(int.Parse(rowParams[3]));
			m_EffectIDList.Add(int.Parse(rowParams[4]));
			m_EffectIDList.Add(int.Parse(rowParams[5]));
			m_EffectIDList.Add(int.Parse(rowParams[6]));
			
            mIsInit = true;
            // The raw row is released once it has been parsed. mIsInit is set first, so no later
            // getter comes back here.
            dataRow = string.Empty;
        }
		
    }
	
    public partial class Tab_CharAnimEffectProvider : DataInstance<Garrevex.Tab_CharAnimEffect>{};	
    
    
	/// <summary>
	/// Record parsed from columns 0 to 26: an ID, five text columns, numeric settings and two int
	/// lists at fixed column ranges. It is the only record in this file with a static Instance
	/// accessor.
	/// </summary>
	public class Tab_CharModel : Garrevex.IDataUnit
    {
        /// <summary>
        /// Forwards to DataInstance&lt;Tab_CharModel&gt;.Instance on every read. Nothing is cached
        /// in this class.
        /// </summary>
        public static DataInstance<Tab_CharModel> Instance
        {
            get { return DataInstance<Tab_CharModel>.Instance; }
        }

        private int m_Id;
        
		private string m_Name;
		
		private string m_Title;
		
		private string m_ResPath;
		
		private string m_AnimPath;
		
		private string m_HeadPic;
		
		private float m_ModelRadius;
		
		private float m_ModelHeight;
		
		private float m_HeadInfoHeight;
		
		private float m_DamageInfoHeight;
		
		private float m_Scale;
		
		private int m_ModelType;
		
        /// <summary>
        /// Starts empty and receives six entries when the row is parsed. Code inside this class
        /// that reads the field directly, rather than through the getter, sees an empty list in
        /// delay mode until Init has run.
        /// </summary>
        private System.Collections.Generic.List<int> m_DeyColorList = new System.Collections.Generic.List<int>();	
        
		private float m_FresnelPower;
		
		private float m_FresnelSize;
		
		private int m_FakeObjId;
		
		private float m_CamZDis;
		
		private float m_CamYDis;
		
		private float m_CamYRota;
		
        /// <summary>
        /// Filled from the last three columns. Both lists are appended to and never cleared, so
        /// their counts stay at six and three only if the row is parsed exactly once.
        /// </summary>
        private System.Collections.Generic.List<int> m_CharAnimEffectIdList = new System.Collections.Generic.List<int>();	
        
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
        
		/// <summary>
		/// Text columns are stored as they stand with no trimming, so spaces around a value in the
		/// table stay part of the string.
		/// </summary>
		public string Name
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        
		public string Title
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }
        
		public string ResPath
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ResPath;
            }
            set
            {
                m_ResPath = value;
            }
        }
        
		public string AnimPath
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AnimPath;
            }
            set
            {
                m_AnimPath = value;
            }
        }
        
		public string HeadPic
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_HeadPic;
            }
            set
            {
                m_HeadPic = value;
            }
        }
        
		public float ModelRadius
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ModelRadius;
            }
            set
            {
                m_ModelRadius = value;
            }
        }
        
		public float ModelHeight
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ModelHeight;
            }
            set
            {
                m_ModelHeight = value;
            }
        }
        
		public float HeadInfoHeight
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_HeadInfoHeight;
            }
            set
            {
                m_HeadInfoHeight = value;
            }
        }
        
		public float DamageInfoHeight
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_DamageInfoHeight;
            }
            set
            {
                m_DamageInfoHeight = value;
            }
        }
        
		public float Scale
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Scale;
            }
            set
            {
                m_Scale = value;
            }
        }
        
		public int ModelType
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ModelType;
            }
            set
            {
                m_ModelType = value;
            }
        }
        
		/// <summary>
		/// The getter returns the live list, so a caller's edits persist in the record and are seen
		/// by every later reader.
		/// </summary>
		public System.Collections.Generic.List<int> DeyColorList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_DeyColorList;
            }
            set
            {
                m_DeyColorList = value;
            }
        }
        
		public float FresnelPower
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FresnelPower;
            }
            set
            {
                m_FresnelPower = value;
            }
        }
        
		public float FresnelSize
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FresnelSize;
            }
            set
            {
                m_FresnelSize = value;
            }
        }
        
		public int FakeObjId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FakeObjId;
            }
            set
            {
                m_FakeObjId = value;
            }
        }
        
		public float CamZDis
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CamZDis;
            }
            set
            {
                m_CamZDis = value;
            }
        }
        
		public float CamYDis
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CamYDis;
            }
            set
            {
                m_CamYDis = value;
            }
        }
        
		public float CamYRota
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CamYRota;
            }
            set
            {
                m_CamYRota = value;
            }
        }
        
		public System.Collections.Generic.List<int> CharAnimEffectIdList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CharAnimEffectIdList;
            }
            set
            {
                m_CharAnimEffectIdList = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Takes one tab-separated row. This record keeps the row only in delay mode, and the eager
        /// path parses it and lets it go.
        /// </summary>
        public void Load(string dataRow){
			
            // In delay mode the Substring takes the text before the first tab. For example, a row
            // that begins with 305, a tab, then a name sets Id to 305 and leaves the other 26
            // columns unread until a getter runs.
            if(DataProvider.IsDelayLoad == true){
                this.dataRow = dataRow;
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            // Split keeps empty columns. A row with fewer than 27 columns throws
            // IndexOutOfRangeException, and any empty numeric column throws FormatException.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            m_Id = int.Parse( rowParams[0] );
			m_Name = (rowParams[1]);
			m_Title = (rowParams[2]);
			m_ResPath = (rowParams[3]);
			m_AnimPath = (rowParams[4]);
			m_HeadPic = (rowParams[5]);
			// float.Parse with the invariant culture expects a dot as the decimal separator
			// whatever the device culture, so "0.75" gives 0.75. It also accepts commas as group
			// separators, so "1,5" gives 15, not 1.5.
			m_ModelRadius = float.Parse(rowParams[6], CultureInfo.InvariantCulture);
			m_ModelHeight = float.Parse(rowParams[7], CultureInfo.InvariantCulture);
			m_HeadInfoHeight = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			m_DamageInfoHeight = float.Parse(rowParams[9], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			// The int columns are parsed with the current culture, while the float columns are
			// parsed with the invariant culture, so only the floats have their format fixed
			// independently of the device.
			m_ModelType = int.Parse(rowParams[11]);
			// Columns 12 to 17 always give six DeyColorList entries, and columns 24 to 26 always
			// give three CharAnimEffectIdList entries. Index into these lists by position.
			m_DeyColorList.Add(int.Parse(rowParams[12]));
			m_DeyColorList.Add(int.Parse(rowParams[13]));
			m_DeyColorList.Add(int.Parse(rowParams[14]));
			m_DeyColorList.Add(int.Parse(rowParams[15]));
			m_DeyColorList.Add(int.Parse(rowParams[16]));
			m_DeyColorList.Add(int.Parse(rowParams[17]));
			m_FresnelPower = float.Parse(rowParams[18], CultureInfo.InvariantCulture);
			m_FresnelSize = float.Parse(rowParams[19], CultureInfo.InvariantCulture);
			m_FakeObjId = int.Parse(rowParams[20]);
			m_CamZDis = float.Parse(rowParams[21], CultureInfo.InvariantCulture);
			m_CamYDis = float.Parse(rowParams[22], CultureInfo.InvariantCulture);
			m_CamYRota = float.Parse(rowParams[23], CultureInfo.InvariantCulture);
			// Positions map one to one: column 24 becomes CharAnimEffectIdList[0], column 25
			// becomes [1] and column 26 becomes [2].
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[24]));
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[25]));
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[26]));
			
            // Set only after every column has parsed. A throw above leaves mIsInit false with the
            // lists partly filled.
            mIsInit = true;
        }
	
        /// <summary>
        /// Reads the ID through the property, which has no Init check, so this never triggers
        /// parsing.
        /// </summary>
        public int GetId(){
            return Id;
        }

        private void Init(){
            // Column 0 is skipped because Load already set the ID. The list columns are appended,
            // so this must run only on a fresh record.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			// Same assignments as Load for columns 1 to 26, in the same order. A column change in
			// Load needs the same change here.
			m_Name = (rowParams[1]);
			m_Title = (rowParams[2]);
			m_ResPath = (rowParams[3]);
			m_AnimPath = (rowParams[4]);
			m_HeadPic = (rowParams[5]);
			m_ModelRadius = float.Parse(rowParams[6], CultureInfo.InvariantCulture);
			m_ModelHeight = float.Parse(rowParams[7], CultureInfo.InvariantCulture);
			m_HeadInfoHeight = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			m_DamageInfoHeight = float.Parse(rowParams[9], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			m_ModelType = int.Parse(rowParams[11]);
			m_DeyColorList.Add(int.Parse(rowParams[12]));
			m_DeyColorList.Add(int.Parse(rowParams[13]));
			m_DeyColorList.Add(int.Parse(rowParams[14]));
			m_DeyColorList.Add(int.Parse(rowParams[15]));
			m_DeyColorList.Add(int.Parse(rowParams[16]));
			m_DeyColorList.Add(int.Parse(rowParams[17]));
			m_FresnelPower = float.Parse(rowParams[18], CultureInfo.InvariantCulture);
			m_FresnelSize = float.Parse(rowParams[19], CultureInfo.InvariantCulture);
			m_FakeObjId = int.Parse(rowParams[20]);
			m_CamZDis = float.Parse(rowParams[21], CultureInfo.InvariantCulture);
			m_CamYDis = float.Parse(rowParams[22], CultureInfo.InvariantCulture);
			m_CamYRota = float.Parse(rowParams[23], CultureInfo.InvariantCulture);
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[24]));
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[25]));
			m_CharAnimEffectIdList.Add(int.Parse(rowParams[26]));
			
            mIsInit = true;
            dataRow = string.Empty;
        }
		
    }
	
    public partial class Tab_CharModelProvider : DataInstance<Garrevex.Tab_CharModel>{};	
    
    
	/// <summary>
	/// Record parsed from columns 0 to 34: scalar IDs and offsets, a bool read from text, two
	/// interleaved height lists and a trailing float list.
	/// </summary>
	public class Tab_CharMount : Garrevex.IDataUnit
    {
        private int m_Id;
        
		private int m_ModelId;
		
		private int m_SoundID;
		
		private string m_BindPoint;
		
		private int m_FakeObjID;
		
        private System.Collections.Generic.List<float> m_HeadInfoAddHeightList = new System.Collections.Generic.List<float>();	
        
        private System.Collections.Generic.List<float> m_FemaleHeadInfoAddHeightList = new System.Collections.Generic.List<float>();	
        
		private float m_FlyAddHeight;
		
		private float m_Scale;
		
		private int m_IdleAnimId;
		
		private int m_RunAnimId;
		
		private int m_XiuXianAnimId;
		
		private float m_SoulStarOffsetY;
		
		private int m_BindID;
		
		private bool m_IsTeamShip;
		
		private int m_UIModelId;
		
		private float m_EffectOffsetX;
		
		private float m_EffectOffsetY;
		
		private float m_EffectOffsetZ;
		
		private float m_CameraDis;
		
		private float m_PlayerScale;
		
        private System.Collections.Generic.List<float> m_EffecOffsetYList = new System.Collections.Generic.List<float>();	
        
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
        
		/// <summary>
		/// Every getter in this record follows the same check-then-Init pattern. In delay mode, the
		/// first one read pays for parsing all 34 remaining columns, whichever property it is.
		/// </summary>
		public int ModelId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ModelId;
            }
            set
            {
                m_ModelId = value;
            }
        }
        
		public int SoundID
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_SoundID;
            }
            set
            {
                m_SoundID = value;
            }
        }
        
		public string BindPoint
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_BindPoint;
            }
            set
            {
                m_BindPoint = value;
            }
        }
        
		public int FakeObjID
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FakeObjID;
            }
            set
            {
                m_FakeObjID = value;
            }
        }
        
		/// <summary>
		/// Index i in this list and index i in FemaleHeadInfoAddHeightList come from the adjacent
		/// columns 5+2i and 6+2i. For i = 2 those are columns 9 and 10.
		/// </summary>
		public System.Collections.Generic.List<float> HeadInfoAddHeightList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_HeadInfoAddHeightList;
            }
            set
            {
                m_HeadInfoAddHeightList = value;
            }
        }
        
		public System.Collections.Generic.List<float> FemaleHeadInfoAddHeightList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FemaleHeadInfoAddHeightList;
            }
            set
            {
                m_FemaleHeadInfoAddHeightList = value;
            }
        }
        
		public float FlyAddHeight
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FlyAddHeight;
            }
            set
            {
                m_FlyAddHeight = value;
            }
        }
        
		public float Scale
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Scale;
            }
            set
            {
                m_Scale = value;
            }
        }
        
		public int IdleAnimId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_IdleAnimId;
            }
            set
            {
                m_IdleAnimId = value;
            }
        }
        
		public int RunAnimId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_RunAnimId;
            }
            set
            {
                m_RunAnimId = value;
            }
        }
        
		public int XiuXianAnimId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_XiuXianAnimId;
            }
            set
            {
                m_XiuXianAnimId = value;
            }
        }
        
		public float SoulStarOffsetY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_SoulStarOffsetY;
            }
            set
            {
                m_SoulStarOffsetY = value;
            }
        }
        
		public int BindID
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_BindID;
            }
            set
            {
                m_BindID = value;
            }
        }
        
		/// <summary>
		/// In delay mode, a value set here before any read is replaced from column 20 when the
		/// first getter runs Init. It lasts only in eager mode or after that first read.
		/// </summary>
		public bool IsTeamShip
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_IsTeamShip;
            }
            set
            {
                m_IsTeamShip = value;
            }
        }
        
		public int UIModelId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_UIModelId;
            }
            set
            {
                m_UIModelId = value;
            }
        }
        
		public float EffectOffsetX
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectOffsetX;
            }
            set
            {
                m_EffectOffsetX = value;
            }
        }
        
		public float EffectOffsetY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectOffsetY;
            }
            set
            {
                m_EffectOffsetY = value;
            }
        }
        
		public float EffectOffsetZ
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectOffsetZ;
            }
            set
            {
                m_EffectOffsetZ = value;
            }
        }
        
		public float CameraDis
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CameraDis;
            }
            set
            {
                m_CameraDis = value;
            }
        }
        
		public float PlayerScale
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_PlayerScale;
            }
            set
            {
                m_PlayerScale = value;
            }
        }
        
		public System.Collections.Generic.List<float> EffecOffsetYList
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffecOffsetYList;
            }
            set
            {
                m_EffecOffsetYList = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// In delay mode only column 0 is checked now. A row that is too short or holds bad numbers
        /// loads without error and throws later, from the first non-ID getter.
        /// </summary>
        public void Load(string dataRow){
			
            if(DataProvider.IsDelayLoad == true){
                this.dataRow = dataRow;
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            // The row needs at least 35 columns. Columns 27 to 34 fill EffecOffsetYList with
            // exactly eight entries.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            m_Id = int.Parse( rowParams[0] );
			// Int columns such as this one must hold whole numbers within Int32 range.
			// "3000000000" throws OverflowException and an empty column throws FormatException.
			m_ModelId = int.Parse(rowParams[1]);
			m_SoundID = int.Parse(rowParams[2]);
			m_BindPoint = (rowParams[3]);
			m_FakeObjID = int.Parse(rowParams[4]);
			// Worked example of the interleaving: if columns 5 to 12 hold 1, 2, 3, 4, 5, 6, 7, 8,
			// then HeadInfoAddHeightList becomes [1, 3, 5, 7] and FemaleHeadInfoAddHeightList
			// becomes [2, 4, 6, 8].
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[5], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[6], CultureInfo.InvariantCulture));
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[7], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[8], CultureInfo.InvariantCulture));
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[9], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[10], CultureInfo.InvariantCulture));
			// Columns 5 to 12 alternate between the two height lists: even columns (6, 8, 10, 12)
			// go to the female list and odd columns (5, 7, 9, 11) to the other. Each list ends
			// with four entries, and entry i of one list pairs with entry i of the other.
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[11], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[12], CultureInfo.InvariantCulture));
			// Column 13 follows the last height column. Inserting a column anywhere before it
			// shifts every later index in both Load and Init.
			m_FlyAddHeight = float.Parse(rowParams[13], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[14], CultureInfo.InvariantCulture);
			m_IdleAnimId = int.Parse(rowParams[15]);
			m_RunAnimId = int.Parse(rowParams[16]);
			m_XiuXianAnimId = int.Parse(rowParams[17]);
			m_SoulStarOffsetY = float.Parse(rowParams[18], CultureInfo.InvariantCulture);
			m_BindID = int.Parse(rowParams[19]);
			// Only the text "true", in any letter case, gives true. Any other text, including an
			// empty column, gives false rather than throwing. ToUpper uses the current culture.
			m_IsTeamShip = (rowParams[20].ToUpper().Equals("TRUE") ? true : false);
			m_UIModelId = int.Parse(rowParams[21]);
			m_EffectOffsetX = float.Parse(rowParams[22], CultureInfo.InvariantCulture);
			m_EffectOffsetY = float.Parse(rowParams[23], CultureInfo.InvariantCulture);
			m_EffectOffsetZ = float.Parse(rowParams[24], CultureInfo.InvariantCulture);
			m_CameraDis = float.Parse(rowParams[25], CultureInfo.InvariantCulture);
			m_PlayerScale = float.Parse(rowParams[26], CultureInfo.InvariantCulture);
			// Column 27 becomes EffecOffsetYList[0] and column 34 becomes [7]. The list is
			// appended to, so it holds eight entries only after a single parse.
			m_EffecOffsetYList.Add(float.Parse(rowParams[27], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[28], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[29], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[30], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[31], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[32], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[33], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[34], CultureInfo.InvariantCulture));
			
            mIsInit = true;
        }
	
        public int GetId(){
            return Id;
        }

        /// <summary>
        /// Runs on the first read of any non-ID property in delay mode and parses columns 1 to 34
        /// exactly as Load does.
        /// </summary>
        private void Init(){
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			m_ModelId = int.Parse(rowParams[1]);
			m_SoundID = int.Parse(rowParams[2]);
			m_BindPoint = (rowParams[3]);
			m_FakeObjID = int.Parse(rowParams[4]);
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[5], CultureInfo.InvariantCulture));
			// This follows the same interleaving as Load: columns 5, 7, 9 and 11 go to
			// HeadInfoAddHeightList, and columns 6, 8, 10 and 12 go to
			// FemaleHeadInfoAddHeightList. Keep the two methods in step when the layout changes.
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[6], CultureInfo.InvariantCulture));
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[7], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[8], CultureInfo.InvariantCulture));
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[9], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[10], CultureInfo.InvariantCulture));
			m_HeadInfoAddHeightList.Add(float.Parse(rowParams[11], CultureInfo.InvariantCulture));
			m_FemaleHeadInfoAddHeightList.Add(float.Parse(rowParams[12], CultureInfo.InvariantCulture));
			m_FlyAddHeight = float.Parse(rowParams[13], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[14], CultureInfo.InvariantCulture);
			m_IdleAnimId = int.Parse(rowParams[15]);
			m_RunAnimId = int.Parse(rowParams[16]);
			m_XiuXianAnimId = int.Parse(rowParams[17]);
			m_SoulStarOffsetY = float.Parse(rowParams[18], CultureInfo.InvariantCulture);
			m_BindID = int.Parse(rowParams[19]);
			// Same rule as in Load: "True" or "TRUE" gives true, while "1", "yes" or an empty
			// column gives false.
			m_IsTeamShip = (rowParams[20].ToUpper().Equals("TRUE") ? true : false);
			m_UIModelId = int.Parse(rowParams[21]);
			m_EffectOffsetX = float.Parse(rowParams[22], CultureInfo.InvariantCulture);
			m_EffectOffsetY = float.Parse(rowParams[23], CultureInfo.InvariantCulture);
			m_EffectOffsetZ = float.Parse(rowParams[24], CultureInfo.InvariantCulture);
			m_CameraDis = float.Parse(rowParams[25], CultureInfo.InvariantCulture);
			m_PlayerScale = float.Parse(rowParams[26], CultureInfo.InvariantCulture);
			m_EffecOffsetYList.Add(float.Parse(rowParams[27], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[28], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[29], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[30], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[31], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[32], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[33], CultureInfo.InvariantCulture));
			m_EffecOffsetYList.Add(float.Parse(rowParams[34], CultureInfo.InvariantCulture));
			
            mIsInit = true;
            dataRow = string.Empty;
        }
		
    }
	
    public partial class Tab_CharMountProvider : DataInstance<Garrevex.Tab_CharMount>{};	
    
    
	/// <summary>
	/// A row holds nine columns, 0 to 8: the ID, the name, then ints and floats in the order of the
	/// fields. This class has no list columns, so Init repeats only the plain fields.
	/// </summary>
	public class Tab_CharSoul : Garrevex.IDataUnit
    {
        /// <summary>
        /// Set by Load in both modes. In delay mode the other eight fields stay at their defaults
        /// (null for Name, 0 for the numbers) until a getter runs Init.
        /// </summary>
        private int m_Id;
        
		private string m_Name;
		
		private int m_CharModelId;
		
		private int m_AttackAnimaId;
		
		private float m_Interval;
		
		private int m_AppearEffectId;
		
		private int m_DisappearEffectId;
		
		private int m_UIModel;
		
		private float m_PaoPaoHeight;
		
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
        
		public string Name
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        
		public int CharModelId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CharModelId;
            }
            set
            {
                m_CharModelId = value;
            }
        }
        
		public int AttackAnimaId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AttackAnimaId;
            }
            set
            {
                m_AttackAnimaId = value;
            }
        }
        
		public float Interval
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Interval;
            }
            set
            {
                m_Interval = value;
            }
        }
        
		public int AppearEffectId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AppearEffectId;
            }
            set
            {
                m_AppearEffectId = value;
            }
        }
        
		public int DisappearEffectId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_DisappearEffectId;
            }
            set
            {
                m_DisappearEffectId = value;
            }
        }
        
		public int UIModel
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_UIModel;
            }
            set
            {
                m_UIModel = value;
            }
        }
        
		public float PaoPaoHeight
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_PaoPaoHeight;
            }
            set
            {
                m_PaoPaoHeight = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        public void Load(string dataRow){
			
            // The ID is whatever precedes the first tab. A row such as "9" with no tab throws
            // ArgumentOutOfRangeException from Substring here, whereas the eager path would accept
            // column 0 and throw IndexOutOfRangeException at rowParams[1].
            if(DataProvider.IsDelayLoad == true){
                this.dataRow = dataRow;
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            // A row needs at least nine columns, and the text columns may be empty.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            // This record has no list columns, so calling Load again in eager mode simply
            // overwrites every field with the new row.
            m_Id = int.Parse( rowParams[0] );
			m_Name = (rowParams[1]);
			m_CharModelId = int.Parse(rowParams[2]);
			m_AttackAnimaId = int.Parse(rowParams[3]);
			m_Interval = float.Parse(rowParams[4], CultureInfo.InvariantCulture);
			m_AppearEffectId = int.Parse(rowParams[5]);
			m_DisappearEffectId = int.Parse(rowParams[6]);
			m_UIModel = int.Parse(rowParams[7]);
			m_PaoPaoHeight = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			
            mIsInit = true;
        }
	
        public int GetId(){
            return Id;
        }

        /// <summary>
        /// Mirrors Load for columns 1 to 8. Because there are no lists, a retry after a failed
        /// parse overwrites the fields instead of duplicating entries.
        /// </summary>
        private void Init(){
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			m_Name = (rowParams[1]);
			m_CharModelId = int.Parse(rowParams[2]);
			m_AttackAnimaId = int.Parse(rowParams[3]);
			m_Interval = float.Parse(rowParams[4], CultureInfo.InvariantCulture);
			m_AppearEffectId = int.Parse(rowParams[5]);
			m_DisappearEffectId = int.Parse(rowParams[6]);
			m_UIModel = int.Parse(rowParams[7]);
			m_PaoPaoHeight = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			
            mIsInit = true;
            dataRow = string.Empty;
        }
		
    }
	
    public partial class Tab_CharSoulProvider : DataInstance<Garrevex.Tab_CharSoul>{};	
    
    
	/// <summary>
	/// A row holds eleven columns, 0 to 10. Columns 1, 2, 3 and 5 are text and are stored as they
	/// stand, so empty text gives an empty string, not null.
	/// </summary>
	public class Tab_CharWing : Garrevex.IDataUnit
    {
        /// <summary>
        /// Read from column 0 in Load. The other ten fields come from columns 1 to 10 in
        /// declaration order.
        /// </summary>
        private int m_Id;
        
		private string m_MountModel;
		
		private string m_BindPoint;
		
		private string m_AnimPath;
		
		private int m_FakeObjID;
		
		private string m_Dummy;
		
		private float m_ScaleX;
		
		private float m_ScaleY;
		
		private float m_ScaleZ;
		
		private int m_UIModel;
		
		private float m_EffectWingScale;
		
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
        
		public string MountModel
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_MountModel;
            }
            set
            {
                m_MountModel = value;
            }
        }
        
		public string BindPoint
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_BindPoint;
            }
            set
            {
                m_BindPoint = value;
            }
        }
        
		public string AnimPath
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AnimPath;
            }
            set
            {
                m_AnimPath = value;
            }
        }
        
		public int FakeObjID
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FakeObjID;
            }
            set
            {
                m_FakeObjID = value;
            }
        }
        
		public string Dummy
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Dummy;
            }
            set
            {
                m_Dummy = value;
            }
        }
        
		public float ScaleX
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ScaleX;
            }
            set
            {
                m_ScaleX = value;
            }
        }
        
		public float ScaleY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ScaleY;
            }
            set
            {
                m_ScaleY = value;
            }
        }
        
		public float ScaleZ
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ScaleZ;
            }
            set
            {
                m_ScaleZ = value;
            }
        }
        
		public int UIModel
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_UIModel;
            }
            set
            {
                m_UIModel = value;
            }
        }
        
		public float EffectWingScale
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectWingScale;
            }
            set
            {
                m_EffectWingScale = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        public void Load(string dataRow){
			
            // Delay mode keeps the whole row until the first non-ID read, after which Init
            // releases it.
            if(DataProvider.IsDelayLoad == true){
                this.dataRow = dataRow;
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            m_Id = int.Parse( rowParams[0] );
			m_MountModel = (rowParams[1]);
			m_BindPoint = (rowParams[2]);
			m_AnimPath = (rowParams[3]);
			m_FakeObjID = int.Parse(rowParams[4]);
			m_Dummy = (rowParams[5]);
			// The scale columns 6 to 8 are parsed separately. An empty scale column throws
			// FormatException rather than taking a default of 0 or 1.
			m_ScaleX = float.Parse(rowParams[6], CultureInfo.InvariantCulture);
			m_ScaleY = float.Parse(rowParams[7], CultureInfo.InvariantCulture);
			m_ScaleZ = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			// Column 9 is an int between two groups of floats, so a decimal value such as "3.0"
			// here throws FormatException.
			m_UIModel = int.Parse(rowParams[9]);
			m_EffectWingScale = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			
            mIsInit = true;
        }
	
        public int GetId(){
            return Id;
        }

        /// <summary>
        /// Parses columns 1 to 10 in the same order as Load. Text fields receive their column text
        /// unchanged, and numeric fields throw on empty or malformed text.
        /// </summary>
        private void Init(){
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			m_MountModel = (rowParams[1]);
			m_BindPoint = (rowParams[2]);
			m_AnimPath = (rowParams[3]);
			m_FakeObjID = int.Parse(rowParams[4]);
			m_Dummy = (rowParams[5]);
			m_ScaleX = float.Parse(rowParams[6], CultureInfo.InvariantCulture);
			m_ScaleY = float.Parse(rowParams[7], CultureInfo.InvariantCulture);
			m_ScaleZ = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			m_UIModel = int.Parse(rowParams[9]);
			m_EffectWingScale = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			
            mIsInit = true;
            dataRow = string.Empty;
        }
		
    }
	
    public partial class Tab_CharWingProvider : DataInstance<Garrevex.Tab_CharWing>{};	
    
    
	/// <summary>
	/// A row holds twelve columns, 0 to 11. The UI model ID comes in column 3, before the attack
	/// animation, which is a different order from Tab_CharSoul.
	/// </summary>
	public class Tab_CharXingHun : Garrevex.IDataUnit
    {
        private int m_Id;
        
		private string m_Name;
		
		private int m_CharModelId;
		
		private int m_UIModel;
		
		private int m_AttackAnimaId;
		
		private float m_Interval;
		
		private int m_AppearEffectId;
		
		private int m_DisappearEffectId;
		
		private float m_ModelOffsetY;
		
		private float m_FlyOffsetY;
		
		private float m_EffectOffsetY;
		
		private float m_Scale;
		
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
        
		public string Name
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        
		public int CharModelId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_CharModelId;
            }
            set
            {
                m_CharModelId = value;
            }
        }
        
		public int UIModel
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_UIModel;
            }
            set
            {
                m_UIModel = value;
            }
        }
        
		public int AttackAnimaId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AttackAnimaId;
            }
            set
            {
                m_AttackAnimaId = value;
            }
        }
        
		public float Interval
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Interval;
            }
            set
            {
                m_Interval = value;
            }
        }
        
		public int AppearEffectId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_AppearEffectId;
            }
            set
            {
                m_AppearEffectId = value;
            }
        }
        
		public int DisappearEffectId
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_DisappearEffectId;
            }
            set
            {
                m_DisappearEffectId = value;
            }
        }
        
		public float ModelOffsetY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_ModelOffsetY;
            }
            set
            {
                m_ModelOffsetY = value;
            }
        }
        
		public float FlyOffsetY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_FlyOffsetY;
            }
            set
            {
                m_FlyOffsetY = value;
            }
        }
        
		public float EffectOffsetY
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_EffectOffsetY;
            }
            set
            {
                m_EffectOffsetY = value;
            }
        }
        
		public float Scale
        {
            get
            {
				if( !mIsInit ){
					Init();
				}
                return m_Scale;
            }
            set
            {
                m_Scale = value;
            }
        }
        
    	
		private bool mIsInit;
        private string dataRow = string.Empty;
        public void Load(string dataRow){
			
            // Same delayed path as the other records: store the row, parse the ID, and defer
            // columns 1 to 11 to Init.
            if(DataProvider.IsDelayLoad == true){
                this.dataRow = dataRow;
                m_Id = int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }

			
			
            // A row needs at least twelve columns, and columns 2 to 11 must all parse as numbers.
            string[] rowParams = dataRow.Split(new char[]{'\t'});
            // A row of exactly twelve columns ends with Scale, and any further columns are
            // ignored.
            m_Id = int.Parse( rowParams[0] );
			m_Name = (rowParams[1]);
			m_CharModelId = int.Parse(rowParams[2]);
			m_UIModel = int.Parse(rowParams[3]);
			m_AttackAnimaId = int.Parse(rowParams[4]);
			m_Interval = float.Parse(rowParams[5], CultureInfo.InvariantCulture);
			m_AppearEffectId = int.Parse(rowParams[6]);
			m_DisappearEffectId = int.Parse(rowParams[7]);
			// Columns 8 to 11 are invariant-culture floats. If the last one ends with a carriage
			// return, the parse accepts it as trailing white space.
			m_ModelOffsetY = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			m_FlyOffsetY = float.Parse(rowParams[9], CultureInfo.InvariantCulture);
			m_EffectOffsetY = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[11], CultureInfo.InvariantCulture);
			
            mIsInit = true;
        }
	
        public int GetId(){
            return Id;
        }

        /// <summary>
        /// Mirrors Load for columns 1 to 11. Id is not read again, so a value assigned through the
        /// Id setter survives the first read of any other property.
        /// </summary>
        private void Init(){
            string[] rowParams = dataRow.Split(new char[]{'\t'});
			m_Name = (rowParams[1]);
			m_CharModelId = int.Parse(rowParams[2]);
			m_UIModel = int.Parse(rowParams[3]);
			m_AttackAnimaId = int.Parse(rowParams[4]);
			m_Interval = float.Parse(rowParams[5], CultureInfo.InvariantCulture);
			m_AppearEffectId = int.Parse(rowParams[6]);
			m_DisappearEffectId = int.Parse(rowParams[7]);
			m_ModelOffsetY = float.Parse(rowParams[8], CultureInfo.InvariantCulture);
			m_FlyOffsetY = float.Parse(rowParams[9], CultureInfo.InvariantCulture);
			m_EffectOffsetY = float.Parse(rowParams[10], CultureInfo.InvariantCulture);
			m_Scale = float.Parse(rowParams[11], CultureInfo.InvariantCulture);
			
            mIsInit = true;
            dataRow = string.Empty;
        }
		
    }
}
