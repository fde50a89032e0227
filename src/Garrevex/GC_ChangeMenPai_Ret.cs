/*
 * Message id 924 with two required ints, MenPai and Sex. Each is paired with a presence flag that
 * only its own setter turns on.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(924)]
	[ProtoContract]
	public class GC_ChangeMenPai_Ret
	{
		private bool MenPaiHasVal;

		public int _MenPai;

		private bool SexHasVal;

		public int _Sex;

		[ProtoMember(1, IsRequired = true)]
		public int MenPai
		{
			get
			{
				return _MenPai;
			}
			set
			{
				_MenPai = value;
				MenPaiHasVal = true;
			}
		}

		public bool MenPaiSpecified
		{
			get
			{
				_ = MenPai;
				return MenPaiHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Sex
		{
			get
			{
				return _Sex;
			}
			set
			{
				_Sex = value;
				SexHasVal = true;
			}
		}

		/// <summary>
		/// The value read here is discarded; the result is SexHasVal alone.
		/// </summary>
		public bool SexSpecified
		{
			get
			{
				_ = Sex;
				return SexHasVal;
			}
		}
	}
}
