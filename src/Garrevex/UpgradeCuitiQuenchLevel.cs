/*
 * Defines protobuf-net message contracts, each class tagged by MessageAttribute with a distinct
 * number from 170 to 189. Each CG_ class is followed by a GC_ class with the next number, and two
 * GC_ classes (172 and 175) stand alone. Every scalar member follows one pattern: a private HasVal
 * flag, a public backing field, a property that carries the ProtoMember tag and whose setter
 * stores the value and raises the flag, and a read-only Specified property that reports that flag.
 * The tag sits on the property, so protobuf-net fills it through the setter, and deserializing
 * raises flags only for fields present in the input. List members have no flag and start as empty
 * lists rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	#region Messages

	/// <summary>
	/// Three required ints at tags 1 to 3. The class checks nothing, so equal money types, or a
	/// zero or negative ChangeNum, pass through unchanged for the receiver to judge.
	/// </summary>
	[global::MessageAttribute(170)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_MoneyChangeToActive_Ask 
	{
        /// <summary>
        /// The parameterless constructor lets protobuf-net create the instance before filling it.
        /// It sets nothing, so each value begins at its default and each flag at false.
        /// </summary>
        public CG_MoneyChangeToActive_Ask(){}
		
		#region _BaseMoneyType
		/// <summary>
		/// Only the BaseMoneyType setter raises this flag. Writing _BaseMoneyType directly changes
		/// the value but leaves the flag, and so BaseMoneyTypeSpecified, false.
		/// </summary>
		private bool BaseMoneyTypeHasVal = false;
		public int _BaseMoneyType = default(int);
		/// <summary>
		/// IsRequired makes protobuf-net write this member even when it holds 0, so a zero
		/// BaseMoneyType still appears on the wire as a tag-1 field.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int BaseMoneyType
		{
			get { return _BaseMoneyType; }
			// The flag is raised even when the assigned value equals the default, so assigning 0
			// still counts as specified.
			set
			{ 
				_BaseMoneyType = value;
				BaseMoneyTypeHasVal = true;
			}
		}
		public bool BaseMoneyTypeSpecified
		{
			// The result depends only on the flag. The property read before it just returns the
			// stored value and changes nothing.
			get { var unused = BaseMoneyType; return BaseMoneyTypeHasVal; }
		}
		#endregion

		#region _ToChangeMoneyTYpe
		private bool ToChangeMoneyTYpeHasVal = false;
		/// <summary>
		/// Tag 2 comes from the attribute below. Renaming the property leaves the wire format
		/// alone, but changing the number breaks exchange with any peer that still uses 2.
		/// </summary>
		public int _ToChangeMoneyTYpe = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ToChangeMoneyTYpe
		{
			get { return _ToChangeMoneyTYpe; }
			set
			{ 
				_ToChangeMoneyTYpe = value;
				ToChangeMoneyTYpeHasVal = true;
			}
		}
		public bool ToChangeMoneyTYpeSpecified
		{
			get { var unused = ToChangeMoneyTYpe; return ToChangeMoneyTYpeHasVal; }
		}
		#endregion

		#region _ChangeNum
		private bool ChangeNumHasVal = false;
		/// <summary>
		/// A plain int. protobuf-net encodes a negative int as a ten-byte varint, so ChangeNum of
		/// -1 costs ten data bytes where 1 costs one.
		/// </summary>
		public int _ChangeNum = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int ChangeNum
		{
			get { return _ChangeNum; }
			set
			{ 
				_ChangeNum = value;
				ChangeNumHasVal = true;
			}
		}
		public bool ChangeNumSpecified
		{
			get { var unused = ChangeNum; return ChangeNumHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// The reply numbered 171, after the 170 request. It carries only a bool, tag 1, which goes on
	/// the wire as a varint 0 or 1.
	/// </summary>
	[global::MessageAttribute(171)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_MoneyChangeToActive_Ret 
	{
        public GC_MoneyChangeToActive_Ret(){}
		
		#region _Succ
		/// <summary>
		/// Set by the Succ setter and by deserialization through it, so after a read it shows
		/// whether tag 1 was present in the input.
		/// </summary>
		private bool SuccHasVal = false;
		public bool _Succ = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool Succ
		{
			get { return _Succ; }
			set
			{ 
				_Succ = value;
				SuccHasVal = true;
			}
		}
		public bool SuccSpecified
		{
			get { var unused = Succ; return SuccHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Mixes one repeated member, OwnSkills at tag 1, with one required int, MenPaiId at tag 2.
	/// </summary>
	[global::MessageAttribute(172)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RefreshSkillList 
	{
        public GC_RefreshSkillList(){}
		/// <summary>
		/// The list is created empty up front, so a reply with no skills gives an empty list rather
		/// than null. The TypeName only labels the element type; the element layout comes from
		/// Garrevex.WELTATROSkill.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public System.Collections.Generic.List<Garrevex.WELTATROSkill> OwnSkills = new System.Collections.Generic.List<Garrevex.WELTATROSkill>();
		
		#region _MenPaiId
		/// <summary>
		/// MenPaiId's flag is independent of OwnSkills. The list has no flag, so an empty skill
		/// list and a list that was never sent look the same to the receiver.
		/// </summary>
		private bool MenPaiIdHasVal = false;
		public int _MenPaiId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int MenPaiId
		{
			get { return _MenPaiId; }
			set
			{ 
				_MenPaiId = value;
				MenPaiIdHasVal = true;
			}
		}
		public bool MenPaiIdSpecified
		{
			get { var unused = MenPaiId; return MenPaiIdHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// One required int, transmitId at tag 1. It is paired by number with GC_TRANSMIT (174).
	/// </summary>
	[global::MessageAttribute(173)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_TRANSMIT 
	{
        public CG_TRANSMIT(){}
		
		#region _transmitId
		private bool transmitIdHasVal = false;
		public int _transmitId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int transmitId
		{
			get { return _transmitId; }
			set
			{ 
				_transmitId = value;
				transmitIdHasVal = true;
			}
		}
		public bool transmitIdSpecified
		{
			get { var unused = transmitId; return transmitIdHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Four required floats whose tags do not follow axis order: posX 1, posZ 2, faceDir 3, posY 4.
	/// Fields are matched by these numbers, not by declaration order, so both sides must agree on
	/// them.
	/// </summary>
	[global::MessageAttribute(174)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_TRANSMIT 
	{
        public GC_TRANSMIT(){}
		
		#region _posX
		private bool posXHasVal = false;
		/// <summary>
		/// A float is written as a fixed four-byte value. With a one-byte key for tags 1 to 15,
		/// each of the four members takes 5 bytes, 20 in all, whatever the coordinates are.
		/// </summary>
		public float _posX = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public float posX
		{
			get { return _posX; }
			set
			{ 
				_posX = value;
				posXHasVal = true;
			}
		}
		public bool posXSpecified
		{
			get { var unused = posX; return posXHasVal; }
		}
		#endregion

		#region _posZ
		/// <summary>
		/// posZ takes tag 2 even though it is declared second among the axes and posY comes later.
		/// A reader that assumes x, y, z order by tag would swap height and depth.
		/// </summary>
		private bool posZHasVal = false;
		public float _posZ = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public float posZ
		{
			get { return _posZ; }
			set
			{ 
				_posZ = value;
				posZHasVal = true;
			}
		}
		public bool posZSpecified
		{
			get { var unused = posZ; return posZHasVal; }
		}
		#endregion

		#region _faceDir
		private bool faceDirHasVal = false;
		/// <summary>
		/// faceDir is tag 3 here but tag 2 in GC_ChangeFaceDir. Tags are scoped to each class, so
		/// the two messages cannot share a parser.
		/// </summary>
		public float _faceDir = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public float faceDir
		{
			get { return _faceDir; }
			set
			{ 
				_faceDir = value;
				faceDirHasVal = true;
			}
		}
		public bool faceDirSpecified
		{
			get { var unused = faceDir; return faceDirHasVal; }
		}
		#endregion
		
		#region _posY
		/// <summary>
		/// Declared last and tagged 4. Moving this region within the class keeps the wire layout,
		/// but changing the 4 does not.
		/// </summary>
		private bool posYHasVal = false;
		public float _posY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public float posY
		{
			get { return _posY; }
			set
			{ 
				_posY = value;
				posYHasVal = true;
			}
		}
		public bool posYSpecified
		{
			get { var unused = posY; return posYHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Pairs an int ObjId at tag 1 with a float faceDir at tag 2. Both are required, so a zero
	/// angle is still written.
	/// </summary>
	[global::MessageAttribute(175)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChangeFaceDir 
	{
        public GC_ChangeFaceDir(){}
		
		#region _ObjId
		/// <summary>
		/// ObjId is a signed int, so negative ids are accepted. Like ChangeNum, a negative id costs
		/// ten varint bytes.
		/// </summary>
		private bool ObjIdHasVal = false;
		public int _ObjId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId; }
			set
			{ 
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			get { var unused = ObjId; return ObjIdHasVal; }
		}
		#endregion

		#region _faceDir
		private bool faceDirHasVal = false;
		public float _faceDir = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public float faceDir
		{
			get { return _faceDir; }
			set
			{ 
				_faceDir = value;
				faceDirHasVal = true;
			}
		}
		public bool faceDirSpecified
		{
			get { var unused = faceDir; return faceDirHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Carries only countMoney, tag 1. Nothing here limits its range or sign.
	/// </summary>
	[global::MessageAttribute(176)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpgradeCuitibyItem_Ask 
	{
        public CG_UpgradeCuitibyItem_Ask(){}
		
		#region _countMoney
		private bool countMoneyHasVal = false;
		public int _countMoney = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int countMoney
		{
			get { return _countMoney; }
			set
			{ 
				_countMoney = value;
				countMoneyHasVal = true;
			}
		}
		public bool countMoneySpecified
		{
			get { var unused = countMoney; return countMoneyHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Five required ints at tags 1 to 5. cuiDouble, cuiThree and cuiFive reuse tags 3 to 5 in the
	/// two body-smelt replies (181 and 183), but each class still needs its own parser.
	/// </summary>
	[global::MessageAttribute(177)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpgaradeCuitibyItem_Ret 
	{
        public GC_UpgaradeCuitibyItem_Ret(){}
		
		#region _cuitiLv
		private bool cuitiLvHasVal = false;
		public int _cuitiLv = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int cuitiLv
		{
			get { return _cuitiLv; }
			set
			{ 
				_cuitiLv = value;
				cuitiLvHasVal = true;
			}
		}
		public bool cuitiLvSpecified
		{
			get { var unused = cuitiLv; return cuitiLvHasVal; }
		}
		#endregion

		#region _getExp
		/// <summary>
		/// getExp is separate from cuitiLv. This class does not derive one from the other, so any
		/// level-up rule belongs to whoever fills the reply.
		/// </summary>
		private bool getExpHasVal = false;
		public int _getExp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int getExp
		{
			get { return _getExp; }
			set
			{ 
				_getExp = value;
				getExpHasVal = true;
			}
		}
		public bool getExpSpecified
		{
			get { var unused = getExp; return getExpHasVal; }
		}
		#endregion

		#region _cuiDouble
		/// <summary>
		/// cuiDouble, cuiThree and cuiFive are three independent counters. No member here ties them
		/// to getExp or to one another.
		/// </summary>
		private bool cuiDoubleHasVal = false;
		public int _cuiDouble = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int cuiDouble
		{
			get { return _cuiDouble; }
			set
			{ 
				_cuiDouble = value;
				cuiDoubleHasVal = true;
			}
		}
		public bool cuiDoubleSpecified
		{
			get { var unused = cuiDouble; return cuiDoubleHasVal; }
		}
		#endregion

		#region _cuiThree
		private bool cuiThreeHasVal = false;
		public int _cuiThree = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int cuiThree
		{
			get { return _cuiThree; }
			set
			{ 
				_cuiThree = value;
				cuiThreeHasVal = true;
			}
		}
		public bool cuiThreeSpecified
		{
			get { var unused = cuiThree; return cuiThreeHasVal; }
		}
		#endregion
		
		#region _cuiFive
		private bool cuiFiveHasVal = false;
		public int _cuiFive = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int cuiFive
		{
			get { return _cuiFive; }
			set
			{ 
				_cuiFive = value;
				cuiFiveHasVal = true;
			}
		}
		public bool cuiFiveSpecified
		{
			get { var unused = cuiFive; return cuiFiveHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Sends only cuitiLv, tag 1. The reply 179 returns cuitiLv under the same tag, together with
	/// cuitiExp and succ.
	/// </summary>
	[global::MessageAttribute(178)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpgradeCuitiQuenchLevel_Ask 
	{
        public CG_UpgradeCuitiQuenchLevel_Ask(){}
		
		#region _cuitiLv
		private bool cuitiLvHasVal = false;
		public int _cuitiLv = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int cuitiLv
		{
			get { return _cuitiLv; }
			set
			{ 
				_cuitiLv = value;
				cuitiLvHasVal = true;
			}
		}
		public bool cuitiLvSpecified
		{
			get { var unused = cuitiLv; return cuitiLvHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Two ints at tags 1 and 2, then the bool succ at tag 3.
	/// </summary>
	[global::MessageAttribute(179)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpgradeCuitiQuenchLevel_Ret 
	{
        public GC_UpgradeCuitiQuenchLevel_Ret(){}
		
		#region _cuitiLv
		private bool cuitiLvHasVal = false;
		public int _cuitiLv = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int cuitiLv
		{
			get { return _cuitiLv; }
			set
			{ 
				_cuitiLv = value;
				cuitiLvHasVal = true;
			}
		}
		public bool cuitiLvSpecified
		{
			get { var unused = cuitiLv; return cuitiLvHasVal; }
		}
		#endregion

		#region _cuitiExp
		/// <summary>
		/// cuitiExp is only carried. Its meaning relative to cuitiLv is set by the code that fills
		/// it.
		/// </summary>
		private bool cuitiExpHasVal = false;
		public int _cuitiExp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int cuitiExp
		{
			get { return _cuitiExp; }
			set
			{ 
				_cuitiExp = value;
				cuitiExpHasVal = true;
			}
		}
		public bool cuitiExpSpecified
		{
			get { var unused = cuitiExp; return cuitiExpHasVal; }
		}
		#endregion

		#region _succ
		/// <summary>
		/// Because succ is required, a false result is written on the wire rather than dropped like
		/// a default.
		/// </summary>
		private bool succHasVal = false;
		public bool _succ = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public bool succ
		{
			get { return _succ; }
			set
			{ 
				_succ = value;
				succHasVal = true;
			}
		}
		public bool succSpecified
		{
			get { var unused = succ; return succHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// bodySmeltLvl at tag 1 and countMoney at tag 2. In CG_UpgradeCuitibyItem_Ask, countMoney is
	/// tag 1, so the same name maps to different tags in the two classes.
	/// </summary>
	[global::MessageAttribute(180)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpgradeCuiBodySmelt_Ask 
	{
        public CG_UpgradeCuiBodySmelt_Ask(){}
		
		#region _bodySmeltLvl
		private bool bodySmeltLvlHasVal = false;
		public int _bodySmeltLvl = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int bodySmeltLvl
		{
			get { return _bodySmeltLvl; }
			set
			{ 
				_bodySmeltLvl = value;
				bodySmeltLvlHasVal = true;
			}
		}
		public bool bodySmeltLvlSpecified
		{
			get { var unused = bodySmeltLvl; return bodySmeltLvlHasVal; }
		}
		#endregion

		#region _countMoney
		/// <summary>
		/// countMoney is tag 2 here. Swapping the two tags would make a receiver read the level as
		/// the money count and the reverse.
		/// </summary>
		private bool countMoneyHasVal = false;
		public int _countMoney = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int countMoney
		{
			get { return _countMoney; }
			set
			{ 
				_countMoney = value;
				countMoneyHasVal = true;
			}
		}
		public bool countMoneySpecified
		{
			get { var unused = countMoney; return countMoneyHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Five required ints at tags 1 to 5, plus the bool succ at tag 6. This is the same shape as
	/// GC_UpgradeCuiBodySmeltElement_Ret (183).
	/// </summary>
	[global::MessageAttribute(181)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpgradeCuiBodySmelt_Ret 
	{
        public GC_UpgradeCuiBodySmelt_Ret(){}
		
		#region _bodySmeltLvl
		private bool bodySmeltLvlHasVal = false;
		public int _bodySmeltLvl = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int bodySmeltLvl
		{
			get { return _bodySmeltLvl; }
			set
			{ 
				_bodySmeltLvl = value;
				bodySmeltLvlHasVal = true;
			}
		}
		public bool bodySmeltLvlSpecified
		{
			get { var unused = bodySmeltLvl; return bodySmeltLvlHasVal; }
		}
		#endregion

		#region _bodySmeltExp
		/// <summary>
		/// bodySmeltExp sits at tag 2, just as cuitiExp does in reply 179. Matching tags across
		/// classes do not make the classes interchangeable.
		/// </summary>
		private bool bodySmeltExpHasVal = false;
		public int _bodySmeltExp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int bodySmeltExp
		{
			get { return _bodySmeltExp; }
			set
			{ 
				_bodySmeltExp = value;
				bodySmeltExpHasVal = true;
			}
		}
		public bool bodySmeltExpSpecified
		{
			get { var unused = bodySmeltExp; return bodySmeltExpHasVal; }
		}
		#endregion

		#region _cuiDouble
		private bool cuiDoubleHasVal = false;
		public int _cuiDouble = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int cuiDouble
		{
			get { return _cuiDouble; }
			set
			{ 
				_cuiDouble = value;
				cuiDoubleHasVal = true;
			}
		}
		public bool cuiDoubleSpecified
		{
			get { var unused = cuiDouble; return cuiDoubleHasVal; }
		}
		#endregion

		#region _cuiThree
		private bool cuiThreeHasVal = false;
		public int _cuiThree = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int cuiThree
		{
			get { return _cuiThree; }
			set
			{ 
				_cuiThree = value;
				cuiThreeHasVal = true;
			}
		}
		public bool cuiThreeSpecified
		{
			get { var unused = cuiThree; return cuiThreeHasVal; }
		}
		#endregion
		
		#region _cuiFive
		private bool cuiFiveHasVal = false;
		public int _cuiFive = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int cuiFive
		{
			get { return _cuiFive; }
			set
			{ 
				_cuiFive = value;
				cuiFiveHasVal = true;
			}
		}
		public bool cuiFiveSpecified
		{
			get { var unused = cuiFive; return cuiFiveHasVal; }
		}
		#endregion

		#region _succ
		/// <summary>
		/// succ comes last, at tag 6, after the five counters. Inserting a new member must use an
		/// unused number rather than shifting this one.
		/// </summary>
		private bool succHasVal = false;
		public bool _succ = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public bool succ
		{
			get { return _succ; }
			set
			{ 
				_succ = value;
				succHasVal = true;
			}
		}
		public bool succSpecified
		{
			get { var unused = succ; return succHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Same layout as CG_UpgradeCuiBodySmelt_Ask: a level at tag 1 and countMoney at tag 2, both
	/// required ints.
	/// </summary>
	[global::MessageAttribute(182)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpgradeCuiBodySmeltElement_Ask 
	{
        public CG_UpgradeCuiBodySmeltElement_Ask(){}
		
		#region _bodySmeltElementLvl
		private bool bodySmeltElementLvlHasVal = false;
		public int _bodySmeltElementLvl = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int bodySmeltElementLvl
		{
			get { return _bodySmeltElementLvl; }
			set
			{ 
				_bodySmeltElementLvl = value;
				bodySmeltElementLvlHasVal = true;
			}
		}
		public bool bodySmeltElementLvlSpecified
		{
			get { var unused = bodySmeltElementLvl; return bodySmeltElementLvlHasVal; }
		}
		#endregion

		#region _countMoney
		/// <summary>
		/// countMoney is tag 2, as in request 180. Both requests send it even when it is 0, because
		/// it is required.
		/// </summary>
		private bool countMoneyHasVal = false;
		public int _countMoney = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int countMoney
		{
			get { return _countMoney; }
			set
			{ 
				_countMoney = value;
				countMoneyHasVal = true;
			}
		}
		public bool countMoneySpecified
		{
			get { var unused = countMoney; return countMoneyHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Mirrors reply 181 member for member: the level and exp at tags 1 and 2, the three counters
	/// at 3 to 5, and succ at 6.
	/// </summary>
	[global::MessageAttribute(183)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpgradeCuiBodySmeltElement_Ret 
	{
        public GC_UpgradeCuiBodySmeltElement_Ret(){}
		
		#region _bodySmeltElementLvl
		private bool bodySmeltElementLvlHasVal = false;
		public int _bodySmeltElementLvl = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int bodySmeltElementLvl
		{
			get { return _bodySmeltElementLvl; }
			set
			{ 
				_bodySmeltElementLvl = value;
				bodySmeltElementLvlHasVal = true;
			}
		}
		public bool bodySmeltElementLvlSpecified
		{
			get { var unused = bodySmeltElementLvl; return bodySmeltElementLvlHasVal; }
		}
		#endregion

		#region _bodySmeltElementExp
		/// <summary>
		/// bodySmeltElementExp is carried as-is. Nothing here caps it or resets it when
		/// bodySmeltElementLvl changes.
		/// </summary>
		private bool bodySmeltElementExpHasVal = false;
		public int _bodySmeltElementExp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int bodySmeltElementExp
		{
			get { return _bodySmeltElementExp; }
			set
			{ 
				_bodySmeltElementExp = value;
				bodySmeltElementExpHasVal = true;
			}
		}
		public bool bodySmeltElementExpSpecified
		{
			get { var unused = bodySmeltElementExp; return bodySmeltElementExpHasVal; }
		}
		#endregion

		#region _cuiDouble
		private bool cuiDoubleHasVal = false;
		public int _cuiDouble = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int cuiDouble
		{
			get { return _cuiDouble; }
			set
			{ 
				_cuiDouble = value;
				cuiDoubleHasVal = true;
			}
		}
		public bool cuiDoubleSpecified
		{
			get { var unused = cuiDouble; return cuiDoubleHasVal; }
		}
		#endregion

		#region _cuiThree
		private bool cuiThreeHasVal = false;
		public int _cuiThree = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int cuiThree
		{
			get { return _cuiThree; }
			set
			{ 
				_cuiThree = value;
				cuiThreeHasVal = true;
			}
		}
		public bool cuiThreeSpecified
		{
			get { var unused = cuiThree; return cuiThreeHasVal; }
		}
		#endregion
		
		#region _cuiFive
		private bool cuiFiveHasVal = false;
		public int _cuiFive = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int cuiFive
		{
			get { return _cuiFive; }
			set
			{ 
				_cuiFive = value;
				cuiFiveHasVal = true;
			}
		}
		public bool cuiFiveSpecified
		{
			get { var unused = cuiFive; return cuiFiveHasVal; }
		}
		#endregion

		#region _succ
		/// <summary>
		/// succ at tag 6 is a bool, so it is written as one key byte plus one value byte.
		/// </summary>
		private bool succHasVal = false;
		public bool _succ = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public bool succ
		{
			get { return _succ; }
			set
			{ 
				_succ = value;
				succHasVal = true;
			}
		}
		public bool succSpecified
		{
			get { var unused = succ; return succHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// One required int named type at tag 1. The reply 185 echoes type under the same tag.
	/// </summary>
	[global::MessageAttribute(184)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_WingPractise_Ask 
	{
        public CG_WingPractise_Ask(){}
		
		#region _type
		private bool typeHasVal = false;
		public int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int type
		{
			get { return _type; }
			set
			{ 
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get { var unused = type; return typeHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Six required ints at tags 1 to 6. result is an int here, not a bool like succ elsewhere, and
	/// this class gives its values no meaning.
	/// </summary>
	[global::MessageAttribute(185)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_WingPractise_Ret 
	{
        public GC_WingPractise_Ret(){}
		
		#region _type
		private bool typeHasVal = false;
		public int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int type
		{
			get { return _type; }
			set
			{ 
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get { var unused = type; return typeHasVal; }
		}
		#endregion

		#region _result
		/// <summary>
		/// A result of 0 is still written, because the member is required. The receiver cannot use
		/// absence of the field to mean success.
		/// </summary>
		private bool resultHasVal = false;
		public int _result = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int result
		{
			get { return _result; }
			set
			{ 
				_result = value;
				resultHasVal = true;
			}
		}
		public bool resultSpecified
		{
			get { var unused = result; return resultHasVal; }
		}
		#endregion

		#region _wingBigLevel
		/// <summary>
		/// wingBigLevel and wingSmallLevel are two separate ints at tags 3 and 4. Nothing here
		/// enforces any range or relation between them.
		/// </summary>
		private bool wingBigLevelHasVal = false;
		public int _wingBigLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int wingBigLevel
		{
			get { return _wingBigLevel; }
			set
			{ 
				_wingBigLevel = value;
				wingBigLevelHasVal = true;
			}
		}
		public bool wingBigLevelSpecified
		{
			get { var unused = wingBigLevel; return wingBigLevelHasVal; }
		}
		#endregion

		#region _wingSmallLevel
		private bool wingSmallLevelHasVal = false;
		public int _wingSmallLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int wingSmallLevel
		{
			get { return _wingSmallLevel; }
			set
			{ 
				_wingSmallLevel = value;
				wingSmallLevelHasVal = true;
			}
		}
		public bool wingSmallLevelSpecified
		{
			get { var unused = wingSmallLevel; return wingSmallLevelHasVal; }
		}
		#endregion
		
		#region _exp
		/// <summary>
		/// exp and addedExp are independent members. The class does not add one to the other, so a
		/// receiver must not assume exp already includes addedExp.
		/// </summary>
		private bool expHasVal = false;
		public int _exp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int exp
		{
			get { return _exp; }
			set
			{ 
				_exp = value;
				expHasVal = true;
			}
		}
		public bool expSpecified
		{
			get { var unused = exp; return expHasVal; }
		}
		#endregion

		#region _addedExp
		private bool addedExpHasVal = false;
		public int _addedExp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int addedExp
		{
			get { return _addedExp; }
			set
			{ 
				_addedExp = value;
				addedExpHasVal = true;
			}
		}
		public bool addedExpSpecified
		{
			get { var unused = addedExp; return addedExpHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Two ints, wingId at tag 1 and type at tag 2, then a ulong ItemGuid at tag 3.
	/// </summary>
	[global::MessageAttribute(186)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_WingChange_Ask 
	{
        public CG_WingChange_Ask(){}
		
		#region _wingId
		private bool wingIdHasVal = false;
		public int _wingId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int wingId
		{
			get { return _wingId; }
			set
			{ 
				_wingId = value;
				wingIdHasVal = true;
			}
		}
		public bool wingIdSpecified
		{
			get { var unused = wingId; return wingIdHasVal; }
		}
		#endregion

		#region _type
		private bool typeHasVal = false;
		public int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int type
		{
			get { return _type; }
			set
			{ 
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get { var unused = type; return typeHasVal; }
		}
		#endregion
		
		#region _ItemGuid
		private bool ItemGuidHasVal = false;
		/// <summary>
		/// ItemGuid is unsigned and written as an unsigned varint. A value at or above 2^63 takes
		/// ten bytes and still reads back as the same positive number.
		/// </summary>
		public ulong _ItemGuid = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public ulong ItemGuid
		{
			get { return _ItemGuid; }
			set
			{ 
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var unused = ItemGuid; return ItemGuidHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Echoes wingId at tag 1 and type at tag 3, with result between them at tag 2. The request
	/// carries type at tag 2, so the same name has different tags in request and reply.
	/// </summary>
	[global::MessageAttribute(187)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_WingChange_Ret 
	{
        public GC_WingChange_Ret(){}
		
		#region _wingId
		private bool wingIdHasVal = false;
		public int _wingId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int wingId
		{
			get { return _wingId; }
			set
			{ 
				_wingId = value;
				wingIdHasVal = true;
			}
		}
		public bool wingIdSpecified
		{
			get { var unused = wingId; return wingIdHasVal; }
		}
		#endregion

		#region _result
		private bool resultHasVal = false;
		public int _result = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int result
		{
			get { return _result; }
			set
			{ 
				_result = value;
				resultHasVal = true;
			}
		}
		public bool resultSpecified
		{
			get { var unused = result; return resultHasVal; }
		}
		#endregion
		
		#region _type
		private bool typeHasVal = false;
		public int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int type
		{
			get { return _type; }
			set
			{ 
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get { var unused = type; return typeHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Four repeated int lists at tags 3, 4, 6 and 7, interleaved with five required ints at tags
	/// 1, 2, 5, 8 and 9. Declaration order puts the lists first, but fields are matched by tag
	/// number, not by position.
	/// </summary>
	[global::MessageAttribute(188)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DiamondQuickCompound_Ask 
	{
        public CG_DiamondQuickCompound_Ask(){}
		/// <summary>
		/// There is no IsPacked, so each element is written as its own tag-3 field. Two ids, 5 and
		/// 7, take four bytes: a key byte and a value byte each. An empty list writes nothing, and
		/// the receiver keeps the empty list created here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public System.Collections.Generic.List<int> sourceDiamodIds = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Ids and amounts are separate lists. Nothing in this class keeps sourceDiamodIds and
		/// sourceDiamodAmounts the same length, so any pairing by index depends on the code that
		/// fills and reads them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public System.Collections.Generic.List<int> sourceDiamodAmounts = new System.Collections.Generic.List<int>();
		/// <summary>
		/// The shop lists at tags 6 and 7 are independent of the source lists at 3 and 4. Either
		/// pair may be empty while the other has entries.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public System.Collections.Generic.List<int> shopDiamodIds = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public System.Collections.Generic.List<int> shopDiamodAmounts = new System.Collections.Generic.List<int>();
		
		#region _targetDiamondId
		private bool targetDiamondIdHasVal = false;
		public int _targetDiamondId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int targetDiamondId
		{
			get { return _targetDiamondId; }
			set
			{ 
				_targetDiamondId = value;
				targetDiamondIdHasVal = true;
			}
		}
		public bool targetDiamondIdSpecified
		{
			get { var unused = targetDiamondId; return targetDiamondIdHasVal; }
		}
		#endregion

		#region _targetDiamondAmount
		/// <summary>
		/// targetDiamondAmount, tag 2, is not checked against the list contents. Any relation
		/// between the requested amount and the source amounts lies outside this class.
		/// </summary>
		private bool targetDiamondAmountHasVal = false;
		public int _targetDiamondAmount = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int targetDiamondAmount
		{
			get { return _targetDiamondAmount; }
			set
			{ 
				_targetDiamondAmount = value;
				targetDiamondAmountHasVal = true;
			}
		}
		public bool targetDiamondAmountSpecified
		{
			get { var unused = targetDiamondAmount; return targetDiamondAmountHasVal; }
		}
		#endregion

		#region _posit
		private bool positHasVal = false;
		public int _posit = default(int);
		/// <summary>
		/// posit is tag 5 here, between the list tags. In reply 189 the same name is tag 4.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int posit
		{
			get { return _posit; }
			set
			{ 
				_posit = value;
				positHasVal = true;
			}
		}
		public bool positSpecified
		{
			get { var unused = posit; return positHasVal; }
		}
		#endregion

		#region _equipPoint
		private bool equipPointHasVal = false;
		public int _equipPoint = default(int);
		/// <summary>
		/// equipPoint is tag 8 here but tag 5 in the reply, so code that copies request fields into
		/// the reply must go by name, not by tag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
		public int equipPoint
		{
			get { return _equipPoint; }
			set
			{ 
				_equipPoint = value;
				equipPointHasVal = true;
			}
		}
		public bool equipPointSpecified
		{
			get { var unused = equipPoint; return equipPointHasVal; }
		}
		#endregion
		
		#region _slotIndex
		private bool slotIndexHasVal = false;
		public int _slotIndex = default(int);
		/// <summary>
		/// slotIndex is tag 9 here and tag 6 in the reply. As with equipPoint, the numbers must not
		/// be copied across the two classes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public int slotIndex
		{
			get { return _slotIndex; }
			set
			{ 
				_slotIndex = value;
				slotIndexHasVal = true;
			}
		}
		public bool slotIndexSpecified
		{
			get { var unused = slotIndex; return slotIndexHasVal; }
		}
		#endregion
	}

	/// <summary>
	/// Returns result at tag 1, then the target and location members renumbered 2 to 6. None of the
	/// four input lists are echoed back.
	/// </summary>
	[global::MessageAttribute(189)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DiamondQuickCompound_Ret 
	{
        public GC_DiamondQuickCompound_Ret(){}
		
		#region _result
		private bool resultHasVal = false;
		/// <summary>
		/// result is an int with no meaning given here. Being required, a 0 is written rather than
		/// omitted.
		/// </summary>
		public int _result = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int result
		{
			get { return _result; }
			set
			{ 
				_result = value;
				resultHasVal = true;
			}
		}
		public bool resultSpecified
		{
			get { var unused = result; return resultHasVal; }
		}
		#endregion

		#region _targetDiamondId
		private bool targetDiamondIdHasVal = false;
		public int _targetDiamondId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int targetDiamondId
		{
			get { return _targetDiamondId; }
			set
			{ 
				_targetDiamondId = value;
				targetDiamondIdHasVal = true;
			}
		}
		public bool targetDiamondIdSpecified
		{
			get { var unused = targetDiamondId; return targetDiamondIdHasVal; }
		}
		#endregion

		#region _targetDiamondAmount
		private bool targetDiamondAmountHasVal = false;
		public int _targetDiamondAmount = default(int);
		/// <summary>
		/// targetDiamondAmount moves from tag 2 in the request to tag 3 here, one place later
		/// because result takes tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int targetDiamondAmount
		{
			get { return _targetDiamondAmount; }
			set
			{ 
				_targetDiamondAmount = value;
				targetDiamondAmountHasVal = true;
			}
		}
		public bool targetDiamondAmountSpecified
		{
			get { var unused = targetDiamondAmount; return targetDiamondAmountHasVal; }
		}
		#endregion

		#region _posit
		private bool positHasVal = false;
		public int _posit = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int posit
		{
			get { return _posit; }
			set
			{ 
				_posit = value;
				positHasVal = true;
			}
		}
		public bool positSpecified
		{
			get { var unused = posit; return positHasVal; }
		}
		#endregion

		#region _equipPoint
		/// <summary>
		/// equipPoint at tag 5 and slotIndex at tag 6 close the reply. Adding a member means
		/// choosing a number above 6, or any other number not yet used in this class.
		/// </summary>
		private bool equipPointHasVal = false;
		public int _equipPoint = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int equipPoint
		{
			get { return _equipPoint; }
			set
			{ 
				_equipPoint = value;
				equipPointHasVal = true;
			}
		}
		public bool equipPointSpecified
		{
			get { var unused = equipPoint; return equipPointHasVal; }
		}
		#endregion
		
		#region _slotIndex
		private bool slotIndexHasVal = false;
		public int _slotIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int slotIndex
		{
			get { return _slotIndex; }
			set
			{ 
				_slotIndex = value;
				slotIndexHasVal = true;
			}
		}
		public bool slotIndexSpecified
		{
			get { var unused = slotIndex; return slotIndexHasVal; }
		}
		#endregion
	}
	#endregion
}
