/*
 * Message 853 carries sixteen fields. Field numbers come from the attributes, not from where
 * members are declared. Fields 4, 5 and 12 to 15 are public lists created empty, so they are never
 * null. Fields 1 to 3, 6 to 11 and 16 are properties whose setters raise private flags. Among
 * those, 1, 9, 10 and 11 are marked required and the rest optional. Each Specified property
 * reports its flag. For the object field MySelfGiftData, Specified also requires a non-null value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)853)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_YunGou_Ret
{
	/// <summary>
	/// Each private flag pairs with the public field after it. Assigning the public underscore
	/// field directly skips the flag.
	/// </summary>
	private bool OptTypeHasVal;
	public int _OptType;
	private bool JoinCountHasVal;
	public int _JoinCount;
	private bool YunGouTotalCountHasVal;
	public int _YunGouTotalCount;
	/// <summary>
	/// This is field 4, even though it is declared among the flag fields. An empty list writes
	/// nothing for it.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(4)]
	public List<string> NameList = new List<string>();
	/// <summary>
	/// This is field 5. It holds WELTATROYunGouPlayerData entries, like fields 14 and 15.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(5)]
	public List<WELTATROYunGouPlayerData> BigGiftWinners = new List<WELTATROYunGouPlayerData>();
	private bool MySelfGiftDataHasVal;
	public WELTATROYunGouPlayerData _MySelfGiftData;
	private bool IsGetSuccessHasVal;
	public bool _IsGetSuccess;
	private bool LastTotalCountHasVal;
	public int _LastTotalCount;
	private bool CurPeriodHasVal;
	public int _CurPeriod;
	private bool LastYunGouRefreshTimeHasVal;
	public int _LastYunGouRefreshTime;
	private bool CurDayIsEndHasVal;
	public bool _CurDayIsEnd;
	/// <summary>
	/// This is field 12, and OwnColorEggList is field 13. Both are int lists that start empty.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(12)]
	public List<int> WinColorEggList = new List<int>();
	[global::ProtoBuf.ProtoMemberAttribute(13)]
	public List<int> OwnColorEggList = new List<int>();
	/// <summary>
	/// This is field 14, and LastBuySuperList is field 15. Both are created empty, so decoded
	/// entries are added to them.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(14)]
	public List<WELTATROYunGouPlayerData> CcurBuySuperList = new List<WELTATROYunGouPlayerData>();
	[global::ProtoBuf.ProtoMemberAttribute(15)]
	public List<WELTATROYunGouPlayerData> LastBuySuperList = new List<WELTATROYunGouPlayerData>();
	private bool BuySuperCountHasVal;
	public int _BuySuperCount;
	/// <summary>
	/// This is required field 1. Of the properties, CurPeriod, LastYunGouRefreshTime and
	/// CurDayIsEnd (fields 9 to 11) are also required.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int OptType
	{
		get
		{
			return _OptType;
		}
		set
		{
			_OptType = value;
			OptTypeHasVal = true;
		}
	}
	public bool OptTypeSpecified
	{
		get
		{
			_ = OptType;
			return OptTypeHasVal;
		}
	}
	/// <summary>
	/// This is optional field 2. If it is never assigned, JoinCountSpecified stays false and the
	/// field is left out.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
	public int JoinCount
	{
		get
		{
			return _JoinCount;
		}
		set
		{
			_JoinCount = value;
			JoinCountHasVal = true;
		}
	}
	public bool JoinCountSpecified
	{
		get
		{
			_ = JoinCount;
			return JoinCountHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
	public int YunGouTotalCount
	{
		get
		{
			return _YunGouTotalCount;
		}
		set
		{
			_YunGouTotalCount = value;
			YunGouTotalCountHasVal = true;
		}
	}
	public bool YunGouTotalCountSpecified
	{
		get
		{
			_ = YunGouTotalCount;
			return YunGouTotalCountHasVal;
		}
	}
	/// <summary>
	/// This is optional field 6, which takes a single player entry rather than a list.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
	public WELTATROYunGouPlayerData MySelfGiftData
	{
		get
		{
			return _MySelfGiftData;
		}
		set
		{
			_MySelfGiftData = value;
			MySelfGiftDataHasVal = true;
		}
	}
	/// <summary>
	/// Assigning null raises the flag, but this still returns false because the null check comes
	/// first.
	/// </summary>
	public bool MySelfGiftDataSpecified
	{
		get
		{
			if (MySelfGiftData == null)
			{
				return false;
			}
			return MySelfGiftDataHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
	public bool IsGetSuccess
	{
		get
		{
			return _IsGetSuccess;
		}
		set
		{
			_IsGetSuccess = value;
			IsGetSuccessHasVal = true;
		}
	}
	/// <summary>
	/// This is true even when IsGetSuccess was assigned false, since only the flag matters.
	/// </summary>
	public bool IsGetSuccessSpecified
	{
		get
		{
			_ = IsGetSuccess;
			return IsGetSuccessHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
	public int LastTotalCount
	{
		get
		{
			return _LastTotalCount;
		}
		set
		{
			_LastTotalCount = value;
			LastTotalCountHasVal = true;
		}
	}
	public bool LastTotalCountSpecified
	{
		get
		{
			_ = LastTotalCount;
			return LastTotalCountHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
	public int CurPeriod
	{
		get
		{
			return _CurPeriod;
		}
		set
		{
			_CurPeriod = value;
			CurPeriodHasVal = true;
		}
	}
	public bool CurPeriodSpecified
	{
		get
		{
			_ = CurPeriod;
			return CurPeriodHasVal;
		}
	}
	/// <summary>
	/// This is an int, unlike the long times carried by some other messages.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
	public int LastYunGouRefreshTime
	{
		get
		{
			return _LastYunGouRefreshTime;
		}
		set
		{
			_LastYunGouRefreshTime = value;
			LastYunGouRefreshTimeHasVal = true;
		}
	}
	public bool LastYunGouRefreshTimeSpecified
	{
		get
		{
			_ = LastYunGouRefreshTime;
			return LastYunGouRefreshTimeHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
	public bool CurDayIsEnd
	{
		get
		{
			return _CurDayIsEnd;
		}
		set
		{
			_CurDayIsEnd = value;
			CurDayIsEndHasVal = true;
		}
	}
	/// <summary>
	/// A bool that was assigned false still counts as specified.
	/// </summary>
	public bool CurDayIsEndSpecified
	{
		get
		{
			_ = CurDayIsEnd;
			return CurDayIsEndHasVal;
		}
	}
	/// <summary>
	/// This is optional field 16, the highest number, even though it is declared last among the
	/// properties.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false)]
	public int BuySuperCount
	{
		get
		{
			return _BuySuperCount;
		}
		set
		{
			_BuySuperCount = value;
			BuySuperCountHasVal = true;
		}
	}
	public bool BuySuperCountSpecified
	{
		get
		{
			_ = BuySuperCount;
			return BuySuperCountHasVal;
		}
	}
}
