/*
 * Declares two classes. Message 1427 holds a list of TuTengOccupyStateData. Each entry carries
 * optional int ObjId and State fields plus float Posx and Posz, each with its own flag set by its
 * setter.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1427)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RefTuTengOccupyState
	{
		/// <summary>
		/// Starts empty rather than null. Each element added here is written as a nested
		/// TuTengOccupyStateData in field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<TuTengOccupyStateData>  TuTengDataList = new List<TuTengOccupyStateData>();
	}

	/// <summary>
	/// Also tagged with message number 1428, although in this file it appears only as a list
	/// element of message 1427.
	/// </summary>
	[global::MessageAttribute((ushort)1428)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class TuTengOccupyStateData
	{
		
		private bool ObjIdHasVal;
		public int _ObjId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; ObjIdHasVal = true; }
		}
		public bool ObjIdSpecified => ObjId != null && ObjIdHasVal;
		
		private bool StateHasVal;
		public int _State;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int State
		{
			get { return _State; }
			set { _State = value; StateHasVal = true; }
		}
		public bool StateSpecified => State != null && StateHasVal;
		
		private bool PosxHasVal;
		public float _Posx;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public float Posx
		{
			get { return _Posx; }
			set { _Posx = value; PosxHasVal = true; }
		}
		/// <summary>
		/// Posx is a float, so this reduces to PosxHasVal. Assigning 0f through the property still
		/// makes it true.
		/// </summary>
		public bool PosxSpecified => Posx != null && PosxHasVal;
		
		private bool PoszHasVal;
		public float _Posz;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public float Posz
		{
			get { return _Posz; }
			set { _Posz = value; PoszHasVal = true; }
		}
		public bool PoszSpecified => Posz != null && PoszHasVal;
	}
}
