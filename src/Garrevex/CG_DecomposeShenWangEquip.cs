/*
 * Declares two message classes: request 1437 and reply 1438. The request carries only a list of
 * long values. The reply repeats that list in field 1 and adds two optional long values in fields
 * 2 and 3. Each long value is paired with a flag that its setter raises.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1437)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DecomposeShenWangEquip
	{
		/// <summary>
		/// Starts as an empty list rather than null, so callers can Add straight away.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<long>  DecomposeList = new List<long>();
	}

	[global::MessageAttribute((ushort)1438)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DecomposeShenWangEquip
	{
		
		/// <summary>
		/// Raised only by the CurrIntegral setter, so writing _CurrIntegral directly leaves
		/// CurrIntegralSpecified false.
		/// </summary>
		private bool CurrIntegralHasVal;
		public long _CurrIntegral;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public long CurrIntegral
		{
			get { return _CurrIntegral; }
			set { _CurrIntegral = value; CurrIntegralHasVal = true; }
		}
		public bool CurrIntegralSpecified => CurrIntegral != null && CurrIntegralHasVal;
		
		private bool PracticeIntegralHasVal;
		public long _PracticeIntegral;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long PracticeIntegral
		{
			get { return _PracticeIntegral; }
			set { _PracticeIntegral = value; PracticeIntegralHasVal = true; }
		}
		public bool PracticeIntegralSpecified => PracticeIntegral != null && PracticeIntegralHasVal;
		
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<long>  DecomposeList = new List<long>();
	}
}
