/*
 * One required int for protobuf-net. IdSpecified stays false on a fresh instance until the Id
 * setter runs.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1603)]
	[ProtoContract]
	public class CG_RequestShenZhiJingLevelUp_Ask
	{
		private bool IdHasVal;

		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int id = this.Id;
				return this.IdHasVal;
			}
		}
	}
}
