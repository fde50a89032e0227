/*
 * Describes one item by an integer id, a 64-bit guid, a star count and an integer list, and is
 * used by both WELTATROOldGodData.BagList and WELTATROOldGodUnit.EquipList. Each scalar's
 * Specified property returns a flag raised only by its setter.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2153)]
	[ProtoContract()]
	public class WELTATROOldGodItemUnit
	{
	private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { IdHasVal = true; _Id = value; }
		}
	
		public bool IdSpecified
		{
			get { object v = this.Id; return IdHasVal;}
		}
	private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { GuidHasVal = true; _Guid = value; }
		}
	
		public bool GuidSpecified
		{
			get { object v = this.Guid; return GuidHasVal;}
		}
	private bool StarCountHasVal = false;
		public int _StarCount;
		[ProtoMember(3, IsRequired = true)]
		public int StarCount
		{
			get { return _StarCount; }
			set { StarCountHasVal = true; _StarCount = value; }
		}
	
		public bool StarCountSpecified
		{
			get { object v = this.StarCount; return StarCountHasVal;}
		}
	
		/// <summary>
		/// AttrAndValue is a flat integer list; the class imposes no pairing or length rule on it.
		/// </summary>
		[ProtoMember(4)]
		public List<int> AttrAndValue = new List<int>();
	}
}
