/*
 * Pairs a GoodId with a GoodCount as two required int members of a protobuf-net contract. Each
 * setter raises a private flag that the matching Specified property reports, so an assigned 0 and
 * a never-set 0 can be told apart.
 */
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1877)]
	[ProtoContract()]
	public class WELTATROGoodInfo
	{
		private bool GoodIdHasVal;
		public int _GoodId;
		[ProtoMember( 1, IsRequired = true )]
		public int GoodId
		{
			get
			{
				return _GoodId;
			}
			set
			{
				_GoodId = value;
				GoodIdHasVal = true;
			}
		}
		public bool GoodIdSpecified
		{
			get
			{
				return GoodIdHasVal;
			}
		}
		private bool GoodCountHasVal;
		public int _GoodCount;
		[ProtoMember( 2, IsRequired = true )]
		public int GoodCount
		{
			get
			{
				return _GoodCount;
			}
			set
			{
				_GoodCount = value;
				GoodCountHasVal = true;
			}
		}
		public bool GoodCountSpecified
		{
			get
			{
				return GoodCountHasVal;
			}
		}
	}
}
