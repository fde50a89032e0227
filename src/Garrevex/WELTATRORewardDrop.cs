/*
 * Records a drop for one player as a 64-bit id, a name string and two parallel integer lists of
 * item ids and counts.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2158)]
	[ProtoContract()]
	public class WELTATRORewardDrop
	{
	private bool PlayerIdHasVal = false;
		public long _PlayerId;
		[ProtoMember(1, IsRequired = true)]
		public long PlayerId
		{
			get { return _PlayerId; }
			set { PlayerIdHasVal = true; _PlayerId = value; }
		}
	
		public bool PlayerIdSpecified
		{
			get { object v = this.PlayerId; return PlayerIdHasVal;}
		}
	private bool PlayerNameHasVal = false;
		public string _PlayerName;
		[ProtoMember(2, IsRequired = true)]
		public string PlayerName
		{
			get { return _PlayerName; }
			set { PlayerNameHasVal = true; _PlayerName = value; }
		}
	
		public bool PlayerNameSpecified
		{
			// A null PlayerName reports unspecified even after the setter runs.
			get { object v = this.PlayerName; return PlayerName != null && PlayerNameHasVal;}
		}
	
		/// <summary>
		/// ItemIdList and ItemCountList are kept as separate lists, and the class does not check
		/// that they have equal length.
		/// </summary>
		[ProtoMember(3)]
		public List<int> ItemIdList = new List<int>();
		[ProtoMember(4)]
		public List<int> ItemCountList = new List<int>();
	}
}
