/*
 * Holds one inlay component id, a list of index-to-diamond placements and a separate integer list
 * of diamond levels, and is listed in WELTATROOldGodUnit.InlayList.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2151)]
	[ProtoContract()]
	public class WELTATROOldGodInlayUnit
	{
	private bool ComponentHasVal = false;
		public int _Component;
		[ProtoMember(1, IsRequired = true)]
		public int Component
		{
			get { return _Component; }
			set { ComponentHasVal = true; _Component = value; }
		}
	
		public bool ComponentSpecified
		{
			get { object v = this.Component; return ComponentHasVal;}
		}
	
		[ProtoMember(2)]
		public List<WELTATROOldGodIndexUnit> IndexList = new List<WELTATROOldGodIndexUnit>();
		/// <summary>
		/// DiamondLevel is independent of IndexList; no code links their lengths.
		/// </summary>
		[ProtoMember(3)]
		public List<int> DiamondLevel = new List<int>();
	}
}
