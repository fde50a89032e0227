/*
 * Carries the state of one mission as an id, an integer finish state and a 64-bit progress
 * counter, and appears as an element of WELTATROChangeJobEightUserData.ChangeJobMissionList.
 */
using ProtoBuf;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2148)]
	[ProtoContract()]
	public class WELTATROChangeJobEightMissionData
	{
	private bool MissionIdHasVal = false;
		public int _MissionId;
		[ProtoMember(1, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId; }
			set { MissionIdHasVal = true; _MissionId = value; }
		}
	
		public bool MissionIdSpecified
		{
			get { object v = this.MissionId; return MissionIdHasVal;}
		}
	private bool IsFinishStateHasVal = false;
		public int _IsFinishState;
		[ProtoMember(2, IsRequired = true)]
		public int IsFinishState
		{
			get { return _IsFinishState; }
			set { IsFinishStateHasVal = true; _IsFinishState = value; }
		}
	
		public bool IsFinishStateSpecified
		{
			get { object v = this.IsFinishState; return IsFinishStateHasVal;}
		}
	private bool CurProgressHasVal = false;
		public long _CurProgress;
		/// <summary>
		/// CurProgress is a long while the other two members are int, so progress values above
		/// int.MaxValue (2147483647) fit here without overflow.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public long CurProgress
		{
			get { return _CurProgress; }
			set { CurProgressHasVal = true; _CurProgress = value; }
		}
	
		public bool CurProgressSpecified
		{
			get { object v = this.CurProgress; return CurProgressHasVal;}
		}
	}
}
