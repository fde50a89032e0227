/*
 * Client-side cache and workflow for world bosses. It keeps per-boss server records in two
 * index-aligned lists, a damage ranking per boss, totem timers and attention state, and answers
 * queries such as respawn time, death and kill history from them. Daily attempt counters are read
 * from mission data stored as a refresh stamp times 100 plus a count, then compared with caps
 * taken from VIP and config tables. The travel methods run a chain of checks (scene, level, team,
 * VIP, attempts, cost) and then either open a confirmation box whose callback continues the chain
 * or send the request at once. Scene-point resets follow the same pattern: a price lookup, an
 * optional confirmation, a money check, and then a reset message chosen by boss class group.
 */
using System;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class WorldBossData
{
	/// <summary>
	/// Carries a boss travel request through message-box callbacks. IntParam packs the boss id
	/// times 10 plus a one-digit flag, which GotoBossScene unpacks. When Point is set,
	/// ExitSceneGotoBoss sends a position request instead of a plain boss request.
	/// </summary>
	public class PositionData
	{
		public int IntParam { get; set; }

		public AutoSearchPoint Point { get; set; }
	}

	/// <summary>
	/// Boss ids. The id at each index pairs with the record at the same index in
	/// m_DicWorldBossDataValues, so the two lists are always added to and cleared together.
	/// </summary>
	private List<int> m_DicWorldBossDataKeys = new List<int>();

	private List<WELTATROBossData> m_DicWorldBossDataValues = new List<WELTATROBossData>();

	/// <summary>
	/// Records whose attention info has at least one user. Init, RefreshWanMoDaoBoss and
	/// AttentionWorldBoss keep it in step with the records.
	/// </summary>
	private List<WELTATROBossData> m_WorldAttentionList = new List<WELTATROBossData>();

	/// <summary>
	/// Boss ids added through AddAttentionList, without duplicates. AddNewDieBoss removes a boss
	/// from it when that boss dies.
	/// </summary>
	private List<int> m_WorldAttentionedList = new List<int>();

	private Queue<int> m_ShowAttentionList = new Queue<int>();

	/// <summary>
	/// -1 means no boss is selected; CleanUp restores this value.
	/// </summary>
	private int m_nGoToBossId = -1;

	/// <summary>
	/// Damage ranking per boss id. The lists are kept by reference, exactly as the Init and Set
	/// methods receive them.
	/// </summary>
	private Dictionary<int, List<WorldBossDamageUnit>> m_DicDamage = new Dictionary<int, List<WorldBossDamageUnit>>();

	/// <summary>
	/// The main player's own damage per boss. It is kept apart from the ranking so it survives when
	/// the player is not in the stored list.
	/// </summary>
	private Dictionary<int, long> m_DicMainPlayerDamage = new Dictionary<int, long>();

	/// <summary>
	/// Stays at -1 until SetTuTengTime is called. GetTuTengState and GetTuTengLeftTime compare it
	/// with server time.
	/// </summary>
	private long m_lTuTengRefreshTime = -1L;

	private long m_lTuTengLifeTime = -1L;

	private bool m_IsTuTengActive;

	private bool m_IsPiaoMiaoCount;

	private List<int> m_MXYPersonBossDieList = new List<int>();

	public List<Tab_WorldBoss> m_CurSceneWorldBosTabs = new List<Tab_WorldBoss>();

	public List<TuTengOccupyStateData> m_TuTengList = new List<TuTengOccupyStateData>();

	/// <summary>
	/// One expiry time per totem. GetShenShiTuTengStage expects exactly six entries and reads them
	/// at an offset chosen by scene.
	/// </summary>
	private List<long> m_lShenShiTuTengTimeList = new List<long>();

	/// <summary>
	/// Role ids, kept as a set by SetShenShiBossTime.
	/// </summary>
	private List<int> m_lShenShiBossTimeList = new List<int>();

	public List<int> m_TimeIndex = new List<int>();

	private int m_nSceneInstId;

	private float m_fPosX;

	private float m_fPosZ;

	public List<int> DicWorldBossDataKeys => m_DicWorldBossDataKeys;

	public List<WELTATROBossData> DicWorldBossDataValues => m_DicWorldBossDataValues;

	public List<int> WorldAttentionedList => m_WorldAttentionedList;

	public Queue<int> ShowAttentionList => m_ShowAttentionList;

	public int GoToBossId
	{
		get
		{
			return m_nGoToBossId;
		}
		set
		{
			m_nGoToBossId = value;
		}
	}

	public long TuTengRefreshTime => m_lTuTengRefreshTime;

	public long TuTengLifeTime => m_lTuTengLifeTime;

	public bool IsPiaoMiaoCount
	{
		get
		{
			return m_IsPiaoMiaoCount;
		}
		set
		{
			m_IsPiaoMiaoCount = value;
		}
	}

	public List<WELTATROBossData> WorldAttentionList => m_WorldAttentionList;

	public List<long> ShenShiTuTengTimeList => m_lShenShiTuTengTimeList;

	public List<int> ShenShiBossTimeList => m_lShenShiBossTimeList;

	public int SceneInstId
	{
		get
		{
			return m_nSceneInstId;
		}
		set
		{
			m_nSceneInstId = value;
		}
	}

	public float PosX
	{
		get
		{
			return m_fPosX;
		}
		set
		{
			m_fPosX = value;
		}
	}

	public float PosZ
	{
		get
		{
			return m_fPosZ;
		}
		set
		{
			m_fPosZ = value;
		}
	}

	public List<int> MXYPersonBossDieList => m_MXYPersonBossDieList;

	/// <summary>
	/// Copies the entries instead of keeping the caller's list, so later changes to the argument do
	/// not reach m_TuTengList.
	/// </summary>
	public void SetTuTengList(List<TuTengOccupyStateData> list)
	{
		m_TuTengList.Clear();
		m_TuTengList.AddRange(list);
	}

	/// <summary>
	/// Flips the state of every totem with this object id: 1 becomes 0 and any other value becomes
	/// 1. The minimap event fires even when no totem matches.
	/// </summary>
	public void ChangeTuTengList(int nObj)
	{
		for (int i = 0; i < m_TuTengList.Count; i++)
		{
			if (m_TuTengList[i].ObjId == nObj)
			{
				if (m_TuTengList[i].State == 1)
				{
					m_TuTengList[i].State = 0;
				}
				else
				{
					m_TuTengList[i].State = 1;
				}
			}
		}
		CEventManager.Instance.FireEvent(EEventType.Event_ChangeMiniMapTuTengEffect, nObj);
	}

	/// <summary>
	/// Runs CleanUp on lists that are already empty from their initializers, so a new instance
	/// starts with the -1 sentinels and no boss records.
	/// </summary>
	public WorldBossData()
	{
		CleanUp();
	}

	private void CleanUp()
	{
		m_DicWorldBossDataKeys.Clear();
		m_DicWorldBossDataValues.Clear();
		m_WorldAttentionedList.Clear();
		m_WorldAttentionList.Clear();
		m_nGoToBossId = -1;
		m_lTuTengRefreshTime = -1L;
		m_lTuTengLifeTime = -1L;
		// These two lists are replaced by new instances rather than cleared. A list obtained
		// earlier through ShenShiTuTengTimeList therefore no longer reflects this object.
		m_lShenShiTuTengTimeList = new List<long>();
		m_TimeIndex = new List<int>();
		m_IsTuTengActive = false;
		m_IsPiaoMiaoCount = false;
		CleanUpDamageData();
		m_MXYPersonBossDieList.Clear();
		m_CurSceneWorldBosTabs.Clear();
	}

	public void CleanUpDamageData()
	{
		m_DicDamage.Clear();
		m_DicMainPlayerDamage.Clear();
	}

	/// <summary>
	/// Rebuilds the boss records from a full server snapshot. The attention list is rebuilt from
	/// records that have attention users, but m_WorldAttentionedList is left as it is.
	/// </summary>
	public void Init(List<WELTATROBossData> list)
	{
		m_DicWorldBossDataKeys.Clear();
		m_DicWorldBossDataValues.Clear();
		m_WorldAttentionList.Clear();
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < list.Count; i++)
		{
			weltaTroBossData = list[i];
			m_DicWorldBossDataKeys.Add(weltaTroBossData.BossId);
			m_DicWorldBossDataValues.Add(weltaTroBossData);
			if (weltaTroBossData.AttentionInfo.AttentionUser.Count > 0)
			{
				m_WorldAttentionList.Add(weltaTroBossData);
			}
		}
	}

	public void SetShenShiTuTengTime(List<long> TimeList)
	{
		m_lShenShiTuTengTimeList.Clear();
		for (int i = 0; i < TimeList.Count; i++)
		{
			m_lShenShiTuTengTimeList.Add(TimeList[i]);
		}
	}

	public void SetTuTengTime(long lRefreshTime, long lLifeTime)
	{
		m_lTuTengRefreshTime = lRefreshTime;
		m_lTuTengLifeTime = lLifeTime;
	}

	public void SetTuTengActive(bool lActive)
	{
		m_IsTuTengActive = lActive;
	}

	/// <summary>
	/// Merges a death update for one boss. For a known id, the stored record is overwritten field
	/// by field from vData: respawn time, data, the kill list, and the first-kill time and users.
	/// For an unknown id, the id is appended and vData itself becomes the stored record. When
	/// isFirstKill is set, the player is at or above the level in config row 8004, and the boss has
	/// a Tab_WorldBossLike row, the first-kill like event fires.
	/// </summary>
	public void AddNewDieBoss(WELTATROBossData vData, bool isFirstKill = false)
	{
		WELTATROBossData weltaTroBossData = null;
		// The scan does not stop at a match, so if an id appeared twice the last matching record
		// would win. Every lookup loop below behaves the same way.
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (vData.BossId == m_DicWorldBossDataKeys[i])
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			weltaTroBossData = new WELTATROBossData();
			weltaTroBossData.AttentionInfo = new WELTATROBossAttention();
			weltaTroBossData.AttentionInfo.BossId = vData.BossId;
			m_DicWorldBossDataKeys.Add(vData.BossId);
			m_DicWorldBossDataValues.Add(vData);
		}
		weltaTroBossData.BossId = vData.BossId;
		weltaTroBossData.RespawnTime = vData.RespawnTime;
		weltaTroBossData.Data = vData.Data;
		weltaTroBossData.KillInfo.Clear();
		weltaTroBossData.KillInfo.AddRange(vData.KillInfo);
		weltaTroBossData.FirstKillInfo.BossId = vData.BossId;
		weltaTroBossData.FirstKillInfo.KillTime = vData.FirstKillInfo.KillTime;
		weltaTroBossData.FirstKillInfo.KillUsers.Clear();
		weltaTroBossData.FirstKillInfo.KillUsers.AddRange(vData.FirstKillInfo.KillUsers);
		// A dead boss leaves the attentioned-id list, so AddAttentionList can add it again later.
		m_WorldAttentionedList.Remove(vData.BossId);
		if (isFirstKill)
		{
			int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
			Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8004);
			if (level >= dataById.Param)
			{
				if (DataInstance<Tab_WorldBossLike>.Instance.GetDataById(weltaTroBossData.BossId) == null)
				{
					LogModule.ErrorLog("BossFirstKillPanel Show Failed, Check Tab_WorldBossLike Data");
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_InitBossFirstKillLikeOpen, weltaTroBossData.BossId);
				}
			}
		}
	}

	/// <summary>
	/// Marks every known boss in the scene as respawned. A RespawnTime of -1 is below any
	/// non-negative server time, so IsBossDie then returns false for it.
	/// </summary>
	public void RefreshWorldBoss(int nSceneId)
	{
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			// The null-conditional turns a missing table row into a null SceneID. That never
			// equals nSceneId, so unknown ids are skipped.
			if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_DicWorldBossDataKeys[i])?.SceneID == nSceneId)
			{
				m_DicWorldBossDataValues[i].RespawnTime = -1L;
			}
		}
	}

	public void RefreshWorldBossOneBoss(int nSceneId, int nBossId)
	{
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			Tab_WorldBoss bossTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_DicWorldBossDataKeys[i]);
			if (bossTab != null && bossTab.SceneID == nSceneId && bossTab.Id == nBossId)
			{
				m_DicWorldBossDataValues[i].RespawnTime = -1L;
			}
		}
	}

	/// <summary>
	/// Upserts server records by replacing the stored object rather than copying its fields. It
	/// then syncs attention-list membership for each record. The record is added when it has
	/// attention users and no entry with that boss id is present, and removed when it has no users.
	/// </summary>
	public void RefreshWanMoDaoBoss(List<WELTATROBossData> vList)
	{
		for (int i = 0; i < vList.Count; i++)
		{
			WELTATROBossData vData = vList[i];
			int nIndex = -1;
			if (m_DicWorldBossDataKeys.Contains(vData.BossId))
			{
				nIndex = m_DicWorldBossDataKeys.IndexOf(vData.BossId);
			}
			if (nIndex != -1)
			{
				m_DicWorldBossDataValues[nIndex] = vData;
			}
			else
			{
				m_DicWorldBossDataKeys.Add(vData.BossId);
				m_DicWorldBossDataValues.Add(vData);
			}
			if (vData.AttentionInfo.AttentionUser.Count > 0)
			{
				if (m_WorldAttentionList.FindIndex((WELTATROBossData a) => a.BossId == vData.BossId) < 0)
				{
					m_WorldAttentionList.Add(vData);
				}
			}
			else
			{
				int nAttentionIndex = m_WorldAttentionList.FindIndex((WELTATROBossData a) => a.BossId == vData.BossId);
				if (nAttentionIndex >= 0)
				{
					m_WorldAttentionList.RemoveAt(nAttentionIndex);
				}
			}
		}
	}

	/// <summary>
	/// The last element of the incoming list is the main player's own entry. It is popped off and
	/// kept in m_DicMainPlayerDamage. Example: a list of 4 units stores the first 3 as the ranking
	/// and the 4th unit's Damage as the player's damage. An empty list stores an empty ranking and
	/// a damage of 0. The caller's list is changed and kept by reference.
	/// </summary>
	public void InitDamageList(int nWorldBossId, List<WorldBossDamageUnit> list)
	{
		long damage = 0L;
		if (list.Count > 0)
		{
			damage = list[list.Count - 1].Damage;
			list.RemoveAt(list.Count - 1);
		}
		if (m_DicDamage.ContainsKey(nWorldBossId))
		{
			m_DicDamage[nWorldBossId] = list;
		}
		else
		{
			m_DicDamage.Add(nWorldBossId, list);
		}
		m_DicMainPlayerDamage[nWorldBossId] = damage;
	}

	/// <summary>
	/// Same storage as InitDamageList, except the player's damage arrives as a separate argument.
	/// The list is therefore stored untouched.
	/// </summary>
	public void SetQXDamageList(int nWorldBossId, List<WorldBossDamageUnit> list, long selfDamage)
	{
		if (m_DicDamage.ContainsKey(nWorldBossId))
		{
			m_DicDamage[nWorldBossId] = list;
		}
		else
		{
			m_DicDamage.Add(nWorldBossId, list);
		}
		m_DicMainPlayerDamage[nWorldBossId] = selfDamage;
	}

	/// <summary>
	/// Sorts by damage, highest first. It reads the player's damage before trimming, so that value
	/// is kept even when the player ranks below fifth. Only the top five entries are then kept.
	/// Example: with 7 units and the player sixth, units 1 to 5 are stored along with the player's
	/// damage.
	/// </summary>
	public void InitCreateNpcDamageList(int nWorldBossId, List<WorldBossDamageUnit> list)
	{
		// The comparer never returns 0, so the order among equal damages is not fixed.
		list.Sort((WorldBossDamageUnit vUnit1, WorldBossDamageUnit vUnit2) => (vUnit1.Damage > vUnit2.Damage) ? (-1) : 1);
		long selfDamage = 0L;
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].ObjId == Singleton<ObjManager>.Instance.MainPlayer.ServerID)
			{
				selfDamage = list[i].Damage;
				break;
			}
		}
		if (list.Count > 5)
		{
			list.RemoveRange(5, list.Count - 5);
		}
		if (m_DicDamage.ContainsKey(nWorldBossId))
		{
			m_DicDamage[nWorldBossId] = list;
		}
		else
		{
			m_DicDamage.Add(nWorldBossId, list);
		}
		m_DicMainPlayerDamage[nWorldBossId] = selfDamage;
	}

	/// <summary>
	/// Applies an attention toggle locally. The record's user list is cleared. When bAdd is set, a
	/// single placeholder user is added so that IsAttentioned reports true. Unknown boss ids are
	/// ignored.
	/// </summary>
	public void AttentionWorldBoss(int nBossId, bool bAdd)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return;
		}
		weltaTroBossData.AttentionInfo.AttentionUser.Clear();
		if (bAdd)
		{
			weltaTroBossData.AttentionInfo.AttentionUser.Add(new WELTATROBossAttentionUser());
			if (m_WorldAttentionList.FindIndex((WELTATROBossData a) => a.BossId == nBossId) < 0)
			{
				m_WorldAttentionList.Add(weltaTroBossData);
			}
		}
		else
		{
			int nAttentionIndex = m_WorldAttentionList.FindIndex((WELTATROBossData a) => a.BossId == nBossId);
			if (nAttentionIndex >= 0)
			{
				m_WorldAttentionList.RemoveAt(nAttentionIndex);
			}
		}
	}

	/// <summary>
	/// Applies only to refresh-type 3 bosses in the scene. Ids found in list are set alive (-1).
	/// All others get a respawn time 86400000 past the current server time, which IsBossDie reports
	/// as dead.
	/// </summary>
	public void RefreshWanMoMiJingBoss(int nSceneId, List<int> list)
	{
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			Tab_WorldBoss bossTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_DicWorldBossDataKeys[i]);
			if (bossTab != null && bossTab.RefreshType == 3 && bossTab.SceneID == nSceneId)
			{
				long respawnTime = (list.Contains(m_DicWorldBossDataKeys[i]) ? (-1) : (ServerTimeHelper.CurServerTime + 86400000));
				m_DicWorldBossDataValues[i].RespawnTime = respawnTime;
			}
		}
	}

	/// <summary>
	/// Returns -1 for an unknown boss, the same value RefreshWorldBoss stores for a boss marked
	/// alive.
	/// </summary>
	public long GetBossRespawnTime(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return -1L;
		}
		return weltaTroBossData.RespawnTime;
	}

	/// <summary>
	/// A boss counts as dead while its stored respawn time has not yet passed. Unknown bosses and a
	/// -1 respawn time count as alive.
	/// </summary>
	public bool IsBossDie(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return false;
		}
		if (weltaTroBossData.RespawnTime >= ServerTimeHelper.CurServerTime)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the stored object itself, not a copy, or null when the boss is unknown.
	/// </summary>
	public WELTATROBossFirstKillInfo GetBossFirstKillInfo(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return null;
		}
		return weltaTroBossData.FirstKillInfo;
	}

	/// <summary>
	/// Returns the record's own kill list, so a caller that changes it changes the cached record.
	/// Returns null when the boss is unknown.
	/// </summary>
	public List<WELTATROBossKillInfo> GetBossKillInfo(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return null;
		}
		return weltaTroBossData.KillInfo;
	}

	public void AddAttentionList(int nBossId)
	{
		if (!m_WorldAttentionedList.Contains(nBossId))
		{
			m_WorldAttentionedList.Add(nBossId);
		}
	}

	public bool IsAttentioned(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return false;
		}
		// A record counts as attentioned when its attention user list is non-empty. This is why
		// AttentionWorldBoss adds a placeholder user there.
		return weltaTroBossData.AttentionInfo.AttentionUser.Count > 0;
	}

	public int GetWorldBossData(int nBossId)
	{
		WELTATROBossData weltaTroBossData = null;
		for (int i = 0; i < m_DicWorldBossDataKeys.Count; i++)
		{
			if (m_DicWorldBossDataKeys[i] == nBossId)
			{
				weltaTroBossData = m_DicWorldBossDataValues[i];
			}
		}
		if (weltaTroBossData == null)
		{
			return 0;
		}
		return weltaTroBossData.Data;
	}

	/// <summary>
	/// Maps a tier id to a daily attempt counter and its cap. The cap goes to nMax, and the return
	/// value is today's used count from GetCount, or -1 when the cap is negative. Tier ids outside
	/// 1 to 13 leave nMax at -1 and so return -1. The VIP-based tiers also leave nMax at -1 when
	/// the VIP row is missing or the VIP level is outside its list.
	/// </summary>
	public int GetWorldBossTireCount(int nTireId, out int nMax)
	{
		nMax = -1;
		EMissionDataId missionId = EMissionDataId.EMD_WorldBossCount1;
		switch (nTireId)
		{
		case 1:
		{
			missionId = EMissionDataId.EMD_WorldBossCount1;
			// Tier 1 cap is built as follows: 3, plus the VIP bonus from row 34 when positive,
			// plus config 1123's Param for each enabled privilege entry matching privilege 22,
			// plus an extra count from mission data. Example: a VIP bonus of 2, one matching
			// enabled privilege with Param 1 and an extra of 0 give a cap of 6.
			nMax = 3;
			Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(34);
			if (dataById != null)
			{
				int vipLvl8 = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl8 >= 0 && vipLvl8 < dataById.VIPList.Count && dataById.VIPList[vipLvl8] > 0)
				{
					nMax += dataById.VIPList[vipLvl8];
				}
			}
			int num = 0;
			Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1123);
			if (dataById2 != null)
			{
				num = dataById2.Param;
			}
			Tab_teQuanEnum dataById3 = DataInstance<Tab_teQuanEnum>.Instance.GetDataById(22);
			List<WELTATROPrivilegeUnit> privilegeUnitList = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
			if (dataById3 != null)
			{
				for (int num2 = 0; num2 < privilegeUnitList.Count; num2++)
				{
					if (privilegeUnitList[num2].Id == dataById3.Id && privilegeUnitList[num2].Enabled)
					{
						nMax += num;
					}
				}
			}
			nMax += GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipLimitAddWorldBossCount);
			break;
		}
		case 2:
		{
			missionId = EMissionDataId.EMD_WorldBossCount2;
			Tab_VIPLimit dataById4 = DataInstance<Tab_VIPLimit>.Instance.GetDataById(23);
			if (dataById4 != null)
			{
				int vipLvl3 = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl3 >= 0 && vipLvl3 < dataById4.VIPList.Count)
				{
					nMax = dataById4.VIPList[vipLvl3];
				}
			}
			break;
		}
		case 3:
			missionId = EMissionDataId.EMD_WorldBossCount3;
			nMax = 3;
			break;
		case 4:
			missionId = EMissionDataId.EMD_WorldBossCount4;
			nMax = 2;
			break;
		case 5:
		{
			missionId = EMissionDataId.EMD_WorldBossCount5;
			Tab_VIPLimit dataById5 = DataInstance<Tab_VIPLimit>.Instance.GetDataById(15);
			if (dataById5 != null)
			{
				int vipLvl6 = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl6 >= 0 && vipLvl6 < dataById5.VIPList.Count)
				{
					nMax = dataById5.VIPList[vipLvl6];
				}
			}
			break;
		}
		case 6:
		{
			missionId = EMissionDataId.EMD_WorldBossCount6;
			Tab_VIPLimit dataById6 = DataInstance<Tab_VIPLimit>.Instance.GetDataById(22);
			if (dataById6 != null)
			{
				int vipLvl7 = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl7 >= 0 && vipLvl7 < dataById6.VIPList.Count)
				{
					nMax = dataById6.VIPList[vipLvl7];
				}
			}
			break;
		}
		case 7:
			missionId = EMissionDataId.EMD_WorldBossCount7;
			nMax = 3;
			break;
		case 8:
		{
			Tab_CopySceneLimit dataById7 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1701);
			missionId = EMissionDataId.EMD_WorldBossCount8;
			if (dataById7 != null)
			{
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById7.BuyAttendTimesMDID);
				// Only the last two decimal digits of the buy counter count. A stored 4502 adds 2
				// to the base 3, giving a cap of 5.
				nMax = 3 + (missionDataById % 100);
			}
			break;
		}
		case 9:
			missionId = EMissionDataId.EMD_WorldBossCount9;
			nMax = 3;
			break;
		case 10:
		{
			missionId = EMissionDataId.EMD_ShenShiKuangMai;
			Tab_VIPLimit dataById2 = DataInstance<Tab_VIPLimit>.Instance.GetDataById(18);
			if (dataById2 != null)
			{
				int vipLvl5 = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl5 >= 0 && vipLvl5 < dataById2.VIPList.Count)
				{
					nMax = dataById2.VIPList[vipLvl5];
				}
			}
			break;
		}
		case 11:
			missionId = EMissionDataId.EMD_WorldBossCount11;
			nMax = 3;
			break;
		case 12:
		{
			missionId = EMissionDataId.EMD_ShenMoJiangYuKillCount;
			// The tier 12 cap is the number of purchases made today. That is the low two digits
			// when the stored value's stamp part matches the helper's result, and 0 otherwise. The
			// used count for this tier comes from the kill counter.
			int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenMoJiangYuBuyCount);
			int num6 = TimeCheckHelp.CheckRefreshTime(missionDataById2, ERefreshType.DailyAtFive);
			int num8 = 0;
			num8 = ((missionDataById2 / 100 != num6) ? 0 : (missionDataById2 % 100));
			nMax = num8;
			break;
		}
		case 13:
			missionId = EMissionDataId.EMD_WorldBossCount13;
			nMax = 3;
			break;
		}
		if (nMax < 0 || missionId == EMissionDataId.EMD_Invalid)
		{
			return -1;
		}
		return GetCount(missionId);
	}

	/// <summary>
	/// Per-boss cap for free personal bosses. Only class group 110 with tier 6 qualifies. Any other
	/// boss returns 0 with nMax -1, and a caller comparing count &lt; nMax reads that as no
	/// attempts left. Bosses 11001, 11002 and 11015 get a cap of 3; every other qualifying boss
	/// gets 5. The used count comes from the boss's own kill-count mission data.
	/// </summary>
	public int GetFreeBossSelfTireCount(Tab_WorldBoss data, out int nMax)
	{
		nMax = -1;
		if (data == null)
		{
			return 0;
		}
		if (data.Class / 100 != 110)
		{
			return 0;
		}
		if (data.Tired != 6)
		{
			return 0;
		}
		EMissionDataId missionDataId = EMissionDataId.EMD_Invalid;
		if (data.Id != 11002 && data.Id != 11001 && data.Id != 11015)
		{
			nMax = 5;
		}
		else
		{
			nMax = 3;
		}
		missionDataId = (EMissionDataId)data.KillCountMDid;
		if (nMax < 0 || missionDataId == EMissionDataId.EMD_Invalid)
		{
			return -1;
		}
		return GetCount(missionDataId);
	}

	/// <summary>
	/// Mission data holds stamp * 100 + count. Example: 1234507 gives stamp 12345 and count 7. When
	/// the refresh helper returns a different stamp, the saved count belongs to an earlier period,
	/// so 0 is returned.
	/// </summary>
	public int GetCount(EMissionDataId id)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(id);
		int savedStamp = missionDataById / 100;
		int currentStamp = TimeCheckHelp.CheckRefreshTime(savedStamp, ERefreshType.DailyAtFive);
		if (savedStamp != currentStamp)
		{
			return 0;
		}
		return missionDataById % 100;
	}

	/// <summary>
	/// Same decoding as GetCount, but a stale stamp returns 3 instead of 0, which means a full
	/// allowance for the new period.
	/// </summary>
	public int GetFreeBossCanJoinCount(EMissionDataId id)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(id);
		int savedStamp = missionDataById / 100;
		int currentStamp = TimeCheckHelp.CheckRefreshTime(savedStamp, ERefreshType.DailyAtFive);
		if (savedStamp != currentStamp)
		{
			return 3;
		}
		return missionDataById % 100;
	}

	/// <summary>
	/// The cap is the VIP row's entry at the player's VIP level. It is 0 when the row is missing or
	/// the level falls outside the list. The getters below repeat this pattern with other rows.
	/// </summary>
	public int GetMXYCallengeMaxCount()
	{
		int result = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(8);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				result = dataById.VIPList[vipLvl];
			}
		}
		return result;
	}

	/// <summary>
	/// A fixed cap of one attempt; RequestGotoWorldBoss uses it for class group 100.
	/// </summary>
	public int GetMXYPersonMaxCount()
	{
		return 1;
	}

	/// <summary>
	/// Keeps the caller's list itself rather than a copy.
	/// </summary>
	public void InitMoXiangYaPersonBossDieList(List<int> list)
	{
		m_MXYPersonBossDieList = list;
	}

	public int GetPiaoMiaoShengDianCount()
	{
		int result = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(14);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				result = dataById.VIPList[vipLvl];
			}
		}
		return result;
	}

	public int GetYiLuoZhanJingMaxCount()
	{
		int result = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(16);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				result = dataById.VIPList[vipLvl];
			}
		}
		return result;
	}

	public int GetTaiChuGuKuangMaxCount()
	{
		int result = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(18);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				result = dataById.VIPList[vipLvl];
			}
		}
		return result;
	}

	public int GetShenMoMaxCount()
	{
		int result = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(32);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				result = dataById.VIPList[vipLvl];
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the stored ranking itself, or null when the boss has none.
	/// </summary>
	public List<WorldBossDamageUnit> GetDamageList(int nId)
	{
		List<WorldBossDamageUnit> value = null;
		if (m_DicDamage.TryGetValue(nId, out value))
		{
			return value;
		}
		return null;
	}

	public long GetMainPlayerDamage(int nId)
	{
		long value = 0L;
		if (m_DicMainPlayerDamage.TryGetValue(nId, out value))
		{
			return value;
		}
		return 0L;
	}

	/// <summary>
	/// Returns the player's 0-based position in the stored ranking, or -1 when the player is not in
	/// it.
	/// </summary>
	public int GetMainPlayerIndex(int nId)
	{
		int nRank = -1;
		int serverID = Singleton<ObjManager>.Instance.MainPlayer.ServerID;
		if (m_DicDamage.TryGetValue(nId, out var value))
		{
			for (int i = 0; i < value.Count; i++)
			{
				// nRank runs in step with i, so the result is the player's 0-based position in the
				// stored ranking, or -1 if the player is absent.
				nRank++;
				if (value[i].ObjId == serverID)
				{
					return nRank;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Returns false when the boss has no ranking or the main player is not in it.
	/// </summary>
	public bool GetMainPlayerAwardState(int nId)
	{
		bool result = false;
		int serverID = Singleton<ObjManager>.Instance.MainPlayer.ServerID;
		if (m_DicDamage.TryGetValue(nId, out var value))
		{
			for (int i = 0; i < value.Count; i++)
			{
				if (value[i].ObjId == serverID)
				{
					result = value[i].AwardState;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns -1 for an unknown boss, a null list, or an index outside the ranking.
	/// </summary>
	public int GetDamageIndexObjId(int nId, int nIndex)
	{
		if (!m_DicDamage.ContainsKey(nId))
		{
			return -1;
		}
		List<WorldBossDamageUnit> list = m_DicDamage[nId];
		if (list == null)
		{
			return -1;
		}
		if (nIndex < 0 || nIndex >= list.Count)
		{
			return -1;
		}
		return list[nIndex].ObjId;
	}

	/// <summary>
	/// Decides whether to show the red point for free personal bosses. It first requires
	/// function-open bit 513. An available equipment exchange then shows the point at once.
	/// Otherwise, the point is shown by any class 110 boss the player's level allows, if that
	/// boss's kill flag is still unset, or if its tier count, the shared join count and its own
	/// per-boss cap all leave attempts.
	/// </summary>
	public bool CanShowFreePersonBossRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 513))
		{
			return false;
		}
		if (GameManager.gameManager.UpAndRedPointManager.CheckEquipExchange(false))
		{
			return true;
		}
		bool result = false;
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Class / 100 != 110 || GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < listData[i].LevelLimit)
			{
				continue;
			}
			EMissionFlagId id = (EMissionFlagId)listData[i].WorldBossKillMFid;
			if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(id))
			{
				result = true;
				break;
			}
			if (listData[i].Tired <= 0)
			{
				continue;
			}
			int nMax;
			// The tier limit is checked before the shared join count and the per-boss cap. A boss
			// only lights the point when all three still leave room.
			int worldBossTireCount = GetWorldBossTireCount(listData[i].Tired, out nMax);
			int freeBossCanJoinCount = GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount);
			if (worldBossTireCount < nMax && freeBossCanJoinCount > 0)
			{
				nMax = 0;
				int freeBossSelfTireCount = GetFreeBossSelfTireCount(listData[i], out nMax);
				if (freeBossSelfTireCount < nMax)
				{
					result = true;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Decides whether to show the red point for class group 3 bosses that have a cost item. A boss
	/// whose tier is used up ends the whole scan with false instead of moving on to the next boss.
	/// Otherwise, a free-attempt count above 0, or enough cost items in the backpack for this boss,
	/// turns the point on.
	/// </summary>
	public bool CanShowRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 144))
		{
			return false;
		}
		bool result = false;
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Class / 100 != 3 || listData[i].CostItemID < 0)
			{
				continue;
			}
			if (listData[i].Tired > 0)
			{
				int nMax = 0;
				if (GetWorldBossTireCount(listData[i].Tired, out nMax) >= nMax)
				{
					break;
				}
			}
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_PersonBossFreeCount) > 0)
			{
				result = true;
				break;
			}
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].CostItemID) >= listData[i].CostNum)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 0 once the life time has passed, which includes the initial -1. Returns 1 while the
	/// totem is alive but inactive, and 2 while it is alive and active.
	/// </summary>
	public int GetTuTengState()
	{
		if (ServerTimeHelper.CurServerTime >= m_lTuTengLifeTime)
		{
			return 0;
		}
		if (!m_IsTuTengActive)
		{
			return 1;
		}
		return 2;
	}

	/// <summary>
	/// Before the life time ends, counts down to it. After it ends, counts down to the next
	/// refresh. Past the refresh time, returns 0. Example: refresh 1000, life 600, now 700 returns
	/// 300.
	/// </summary>
	public long GetTuTengLeftTime()
	{
		long curServerTime = ServerTimeHelper.CurServerTime;
		if (curServerTime > m_lTuTengRefreshTime)
		{
			return 0L;
		}
		if (curServerTime > m_lTuTengLifeTime)
		{
			return m_lTuTengRefreshTime - curServerTime;
		}
		return m_lTuTengLifeTime - curServerTime;
	}

	public void GetShenShiTuTengTime(int index)
	{
	}

	/// <summary>
	/// Runs the checks for travelling to a world boss and hands over to GotoBossScene when they
	/// pass. The flag digit in IntParam records whether a paid confirmation was already shown.
	/// Example: boss 1203 starts as 12030. After the pay box it becomes 12031, which GotoBossScene
	/// reads back as id 1203 with the exit-confirm step skipped.
	/// </summary>
	public void RequestGotoWorldBoss(int nId, AutoSearchPoint vPoint = null)
	{
		Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		PositionData positionData = new PositionData();
		positionData.IntParam = nId * 10;
		positionData.Point = vPoint;
		// Travel is refused with a tip while in scene class 101.
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 101)
		{
			MessageTipManager.ShowTips(14207);
			return;
		}
		// When already in the boss's scene, and either outside an instance or in scene 105 or 106,
		// the player pathfinds locally and the boss UIs close. No server request is sent.
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == dataById.SceneID)
		{
			if (GameManager.gameManager.PlayerDataPool.CurSceneInstId == 0 || dataById.SceneID == 105 || dataById.SceneID == 106)
			{
				Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
				if (mainPlayer != null)
				{
					mainPlayer.RequestGotoBoss(nId);
				}
				UIManager.CloseUI(313, false, false);
				UIManager.CloseUI(231, false, false);
				UIManager.CloseUI(296, true, false);
				UIManager.CloseUI(385, true, false);
				UIManager.CloseUI(628, true, false);
				return;
			}
		}
		Tab_SceneClass dataById2 = DataInstance<Tab_SceneClass>.Instance.GetDataById(dataById.SceneID);
		if (dataById2 != null && dataById2.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
		{
			MessageTipManager.ShowTips(11002, Utils.GetLvlString(dataById2.LevelLimit, true));
			return;
		}
		// These class groups must be entered alone. A player in a team gets a box whose OK runs
		// the team manager's quit-and-go with the boss id.
		switch (dataById.Class / 100)
		{
		case 3:
		case 100:
		case 110:
		case 140:
		{
			Obj_MainPlayer mainPlayer2 = Singleton<ObjManager>.Instance.MainPlayer;
			if (mainPlayer2 != null && mainPlayer2.IsInTeam())
			{
				string clientDictionaryString = StrDictionary.GetClientDictionaryString(1062);
				MessageBoxLogic.CloseBox();
				MessageBoxLogic.OpenOKCancelBox(clientDictionaryString, null, GameManager.gameManager.TeamManager.RequestQuitTeamGoToPersonBoss, null, nId);
				return;
			}
			if (dataById.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
			{
				MessageTipManager.ShowTips(11170);
				return;
			}
			break;
		}
		}
		// Handling for players below the boss's VIP limit. Groups 2 and 6 below their VIP
		// thresholds open the recharge tip. Any other group except 3 asks to pay MoneyCost instead
		// and sets the flag digit to 1.
		int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
		if (vipLvl < dataById.VIPLimit)
		{
			if (dataById.Class / 100 == 2 && vipLvl < 4)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
				UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(11174), dataById.VIPLimit);
				return;
			}
			if (dataById.Class / 100 == 6 && vipLvl < 1)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
				UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(11183), dataById.VIPLimit);
				return;
			}
			if (dataById.Class / 100 != 3)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
				positionData.IntParam = nId * 10 + 1;
				string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(11163, dataById.MoneyCost);
				MessageBoxLogic.CloseBox();
				MessageBoxLogic.OpenOKCancelBox(clientDictionaryString2, null, GotoBossScene, null, positionData);
				return;
			}
		}
		// A class 110 boss whose kill flag is unset goes straight on, skipping the attempt limits.
		if (dataById.Class / 100 == 110)
		{
			EMissionFlagId id = (EMissionFlagId)dataById.WorldBossKillMFid;
			if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(id))
			{
				GotoBossScene(positionData);
				return;
			}
		}
		// The tier count and cap are read first. For groups 4, 100, 7, 9 and 11 they are then
		// replaced with the group's own counter and VIP cap.
		if (dataById.Class / 100 == 3 || dataById.Class / 100 == 4 || dataById.Class / 100 == 7 || dataById.Class / 100 == 9 || dataById.Class / 100 == 110 || dataById.Class / 100 == 100 || dataById.Class / 100 == 11)
		{
			int nMax = 0;
			int count = GetWorldBossTireCount(dataById.Tired, out nMax);
			if (dataById.Class / 100 == 4)
			{
				count = GetCount(EMissionDataId.EMD_MoXiangYa);
				nMax = GetMXYCallengeMaxCount();
			}
			else if (dataById.Class / 100 == 100)
			{
				count = GetCount(EMissionDataId.EMD_PersonMoXiangYa);
				nMax = GetMXYPersonMaxCount();
			}
			else if (dataById.Class / 100 == 7)
			{
				count = GetCount(EMissionDataId.EMD_PiaoMiaoShengDianCount);
				nMax = GetPiaoMiaoShengDianCount();
			}
			else if (dataById.Class / 100 == 9)
			{
				count = GetCount(EMissionDataId.EMD_YiLuoZhanJing);
				nMax = GetYiLuoZhanJingMaxCount();
			}
			else if (dataById.Class / 100 == 11)
			{
				count = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
				nMax = GetTaiChuGuKuangMaxCount();
			}
			else if (dataById.Class / 100 == 110 && count < nMax)
			{
				// For class 110 with tier attempts left, the shared join count and the per-boss
				// cap must also allow entry, each with its own tip.
				if (GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount) <= 0)
				{
					MessageTipManager.ShowTips(2020225);
					return;
				}
				int nMax2 = 0;
				if (GetFreeBossSelfTireCount(dataById, out nMax2) >= nMax2)
				{
					MessageTipManager.ShowTips(2020221);
					return;
				}
			}
			// When attempts are used up, group 3 below VIP 6 opens the recharge tip showing VIP 6.
			// Group 110 and all other groups show a tip.
			if (count >= nMax)
			{
				if (dataById.Class / 100 == 3 && GameManager.gameManager.PlayerDataPool.VipLvl < 6)
				{
					UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(2020204), 6);
				}
				else if (dataById.Class / 100 == 110)
				{
					MessageTipManager.ShowTips(2020223);
				}
				else
				{
					MessageTipManager.ShowTips(46005);
				}
				return;
			}
		}
		GotoBossScene(positionData);
	}

	/// <summary>
	/// Travels to a boss through the WanMoDao flow. isBoss is carried as the sign of the id so that
	/// one int can pass through the message-box callback. From another world, only tips are shown.
	/// Leaving a type-2 scene is refused unless the player is in the boss's own scene outside an
	/// instance. Scenes that IsNeedNotick flags ask for confirmation before leaving.
	/// </summary>
	public void GoToWanMoDao(int nBossId, bool isBoss = true)
	{
		int id = nBossId;
		Tab_WorldBoss bossTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
		if (bossTab == null)
		{
			return;
		}
		Tab_SceneClass bossSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(bossTab.SceneID);
		// bossSceneTab is null when the scene has no scene-class table row.
		if (bossSceneTab != null && GameManager.gameManager.PlayerDataPool.AttrData.Level < bossSceneTab.LevelLimit)
		{
			MessageTipManager.ShowTips(1135);
			return;
		}
		if (Utils.IsInOtherWorld())
		{
			if (GameManager.gameManager.RunningScene == bossTab.SceneID)
			{
				if (bossSceneTab != null)
				{
					MessageTipManager.ShowTips(1170077, bossSceneTab.Name);
				}
			}
			else
			{
				MessageTipManager.ShowTips(46318);
			}
		}
		else
		{
			int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
			if ((bossTab.SceneID != curSceneClassId || GameManager.gameManager.PlayerDataPool.CurSceneInstId > 0) && DataInstance<Tab_SceneClass>.Instance.GetDataById(curSceneClassId).Type == 2)
			{
				MessageTipManager.ShowTips(10204);
				return;
			}
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			Tab_SceneClass curSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
			if (curSceneTab != null && curSceneTab.ExitTextID > 0 && IsNeedNotick(curSceneTab.SceneID, vipLvl))
			{
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(curSceneTab.ExitTextID), null, ExitSceneGotoWanMoDap, null, isBoss ? id : (-1 * id), null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1672020), StrDictionary.GetClientDictionaryString(1990002));
			}
			else
			{
				ExitSceneGotoWanMoDap(isBoss ? id : (-1 * id));
			}
		}
	}

	/// <summary>
	/// Decodes the signed id: Type is 1 for a positive id and 0 otherwise, and the boss id is the
	/// absolute value. Example: -1203 sends boss 1203 with Type 0. It takes object so it can serve
	/// as a message-box callback.
	/// </summary>
	public static void ExitSceneGotoWanMoDap(object nId)
	{
		int signedBossId = (int)nId;
		CG_GoToWanMoDao cG_GoToWanMoDao = new CG_GoToWanMoDao();
		cG_GoToWanMoDao.BossId = Mathf.Abs(signedBossId);
		cG_GoToWanMoDao.Type = ((signedBossId > 0) ? 1 : 0);
		NetworkSystem.Instance.SendMessage(cG_GoToWanMoDao);
		if (UIManager.GetUIByUIInfo(385) != null)
		{
			UIManager.CloseUI(385, true, false);
		}
		if (UIManager.GetUIByUIInfo(UIInfo.TipGotoWorldBoss) != null)
		{
			UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true, false);
		}
	}

	/// <summary>
	/// Second stage of travel. It decodes IntParam; flag is true when the digit is 0, meaning the
	/// exit confirmation may still be shown. IntParam is then rewritten to the plain id so
	/// ExitSceneGotoBoss can send it as is.
	/// </summary>
	private static void GotoBossScene(object param)
	{
		PositionData positionData = param as PositionData;
		if (positionData == null)
		{
			return;
		}
		int id = positionData.IntParam / 10;
		bool flag = positionData.IntParam % 10 <= 0;
		positionData.IntParam = id;
		Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
		if (dataById == null)
		{
			return;
		}
		int num = dataById.Class / 100;
		int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
		if ((dataById.SceneID != curSceneClassId || GameManager.gameManager.PlayerDataPool.CurSceneInstId > 0) && DataInstance<Tab_SceneClass>.Instance.GetDataById(curSceneClassId).Type == 2)
		{
			MessageTipManager.ShowTips(10204);
			return;
		}
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_PersonBossFreeCount);
		// For bosses with a cost item, group 3 shows the item-cost panel only when no free
		// attempts remain. Every other group always shows it, and that panel takes over the flow.
		if (dataById.CostItemID > 0)
		{
			if (num == 3)
			{
				if (missionDataById == 0)
				{
					UIManager.ShowUI(UIInfo.TipGotoWorldBoss, TipGotoWorldBossUILogic.OnShowUI, positionData);
					return;
				}
			}
			else
			{
				UIManager.ShowUI(UIInfo.TipGotoWorldBoss, TipGotoWorldBossUILogic.OnShowUI, positionData);
				return;
			}
		}
		int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
		// A VIP-locked boss needs safe plus gold money of at least MoneyCost. Group 3 is exempt
		// while free attempts remain.
		if ((num != 3 || missionDataById <= 0) && vipLvl < dataById.VIPLimit)
		{
			PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
			if (money.GetMoneyByType(MONEYTYPE.MONEYTYPE_SAFE) + money.GetMoneyByType(MONEYTYPE.MONEYTYPE_GOLD) < dataById.MoneyCost)
			{
				UIManager.ShowUI(UIInfo.TipRecharge);
				return;
			}
		}
		Tab_SceneClass dataById2 = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
		if (dataById2 != null && dataById2.ExitTextID > 0 && flag && IsNeedNotick(dataById2.SceneID, vipLvl))
		{
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(dataById2.ExitTextID);
			MessageBoxLogic.CloseBox();
			MessageBoxLogic.OpenOKCancelBox(clientDictionaryString, null, ExitSceneGotoBoss, null, positionData, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1672020), StrDictionary.GetClientDictionaryString(1990002));
		}
		else
		{
			ExitSceneGotoBoss(positionData);
		}
	}

	/// <summary>
	/// Final step of travel. With no point set, it sends a boss request. Otherwise it sends a
	/// position request with the point's coordinates. Either way, the travel UIs then close.
	/// </summary>
	public static void ExitSceneGotoBoss(object param)
	{
		PositionData positionData = param as PositionData;
		if (positionData == null)
		{
			return;
		}
		if (positionData.Point == null)
		{
			CG_RequestGoToWorldBoss cG_RequestGoToWorldBoss = new CG_RequestGoToWorldBoss();
			cG_RequestGoToWorldBoss.BossId = positionData.IntParam;
			NetworkSystem.Instance.SendMessage(cG_RequestGoToWorldBoss);
		}
		else
		{
			CG_GoToPosition cG_GoToPosition = new CG_GoToPosition();
			cG_GoToPosition.BossId = positionData.IntParam;
			cG_GoToPosition.PosX = positionData.Point.PosX;
			cG_GoToPosition.PosZ = positionData.Point.PosZ;
			NetworkSystem.Instance.SendMessage(cG_GoToPosition);
		}
		UIManager.CloseUI(231, false, false);
		UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true, false);
	}

	/// <summary>
	/// Only the first table row for the scene decides. It returns true when that row needs a cost
	/// item or its VIP limit is above nVip. It returns false when that row needs neither, or when
	/// the scene has no row.
	/// </summary>
	public static bool IsNeedNotick(int nScene, int nVip)
	{
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].SceneID != nScene)
			{
				continue;
			}
			if (listData[i].CostItemID > 0)
			{
				return true;
			}
			if (listData[i].VIPLimit > nVip)
			{
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Returns the first table row's id for the scene, or -1 when no row matches.
	/// </summary>
	public static int GetWorldBossIdBySceneId(int nSceneId)
	{
		int result = -1;
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].SceneID == nSceneId)
			{
				result = listData[i].Id;
				break;
			}
		}
		return result;
	}

	public void ClearPosition()
	{
		SceneInstId = 0;
		PosX = 0f;
		PosZ = 0f;
	}

	/// <summary>
	/// Handles a request to reset the current scene's points. The counter and cap default by scene
	/// (610 or any other), then are overridden by the class group of the scene's first boss row. id
	/// selects the VIP row and num3 the title text. When attempts are used up, VIP-upgrade text is
	/// shown. Otherwise a price confirmation leads to ShowDelScenePointPanel, or groups 18 and 19
	/// go to GetBuyCount.
	/// </summary>
	public void RequestDelScenePoint()
	{
		int num = 0;
		int num2 = 0;
		int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
		Tab_WorldBoss tab_WorldBoss = null;
		int id = 0;
		int num3 = 0;
		List<Tab_WorldBoss> listData;
		if (curSceneClassId == 610)
		{
			num = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
			num2 = GetTaiChuGuKuangMaxCount();
			id = 18;
			num3 = 4707;
		}
		else
		{
			num = GetCount(EMissionDataId.EMD_YiLuoZhanJing);
			num2 = GetYiLuoZhanJingMaxCount();
			id = 16;
			num3 = 25600;
		}
		listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_WorldBoss tab_WorldBoss2 = listData[i];
			if (tab_WorldBoss2.SceneID == curSceneClassId)
			{
				tab_WorldBoss = tab_WorldBoss2;
				break;
			}
		}
		if (tab_WorldBoss != null)
		{
			if (tab_WorldBoss.Class / 100 == 11)
			{
				num = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
				num2 = GetTaiChuGuKuangMaxCount();
			}
			else if (tab_WorldBoss.Class / 100 == 9)
			{
				num = GetCount(EMissionDataId.EMD_YiLuoZhanJing);
				num2 = GetYiLuoZhanJingMaxCount();
			}
			else if (tab_WorldBoss.Class / 100 == 18 || tab_WorldBoss.Class / 100 == 19)
			{
				num = GetCount(EMissionDataId.EMD_ShenMoJiangYuBuyCount);
				num2 = GetShenMoMaxCount();
				id = 32;
				num3 = 26811;
			}
		}
		if (num >= num2)
		{
			Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(id);
			if (tab_WorldBoss != null)
			{
				int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
				if (vipLvl >= 0)
				{
					string text = "";
					if (vipLvl < dataById.VIPList.Count)
					{
						int num4 = dataById.VIPList[vipLvl];
						int v = num4;
						int num5 = -1;
						// Finds the first VIP level whose cap is above the current one. Example:
						// VIPList [1,1,2,3] at VIP 1 gives a cap of 1; level 2 has cap 2, so the
						// 2030639 text is used. When no level is higher, num5 stays -1 and the
						// plain cap text is shown.
						for (int i = 0; i < dataById.VIPList.Count; i++)
						{
							if (dataById.VIPList[i] > num4)
							{
								num5 = i;
								v = dataById.VIPList[i];
								break;
							}
						}
						text = ((num5 <= vipLvl) ? StrDictionary.GetClientDictionaryString(2030640, num4) : StrDictionary.GetClientDictionaryString(2030639, vipLvl, num4, num5, v));
						MessageBoxLogic.OpenOKCancelBox(text, StrDictionary.GetClientDictionaryString(num3), CloseMessagePanel);
					}
				}
			}
			else
			{
				MessageTipManager.ShowTips(46300);
			}
		}
		else
		{
			int num6 = 0;
			int key = 0;
			if (tab_WorldBoss != null)
			{
				if (tab_WorldBoss.Class / 100 == 11)
				{
					key = 7000;
				}
				else if (tab_WorldBoss.Class / 100 == 9)
				{
					key = 5000;
				}
			}
			// The price row is keyed by the group base plus the used count, so each used count can
			// have its own price. A missing row means a price of 0 items.
			Tab_PackageUnlock dataById2 = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(key + num);
			if (dataById2 != null)
			{
				num6 = dataById2.ItemNum;
			}
			if (tab_WorldBoss != null)
			{
				if (tab_WorldBoss.Class / 100 == 11)
				{
					MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30150017, num6), StrDictionary.GetClientDictionaryString(30150008), ShowDelScenePointPanel);
				}
				else if (tab_WorldBoss.Class / 100 == 9)
				{
					MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(25602, num6, tab_WorldBoss.BossMoney), StrDictionary.GetClientDictionaryString(25600), ShowDelScenePointPanel);
				}
				else if (tab_WorldBoss.Class / 100 == 18 || tab_WorldBoss.Class / 100 == 19)
				{
					GetBuyCount();
				}
			}
		}
	}

	/// <summary>
	/// Builds the confirmation text for buying extra attempts. When today's bought count equals the
	/// VIP cap, the text stays empty. Otherwise it is priced from the cost row for the current
	/// count, or, when that row is missing, built from the mop-up row's cap list.
	/// </summary>
	private void GetBuyCount()
	{
		int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(32);
		if (dataById == null)
		{
			return;
		}
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenMoJiangYuBuyCount);
		int num = TimeCheckHelp.CheckRefreshTime(missionDataById, ERefreshType.DailyAtFive);
		int num2 = 0;
		num2 = ((missionDataById / 100 != num) ? 0 : (missionDataById % 100));
		string text = string.Empty;
		if (num2 != dataById.VIPList[vipLvl])
		{
			Tab_MopUpBase dataById2 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(18);
			if (dataById2 == null)
			{
				return;
			}
			Tab_ShenMoJiangYuBuyTimesCost dataById3 = DataInstance<Tab_ShenMoJiangYuBuyTimesCost>.Instance.GetDataById(num2);
			text = ((dataById3 == null) ? StrDictionary.GetClientDictionaryString(26804, dataById2.CountMaxList[num2]) : StrDictionary.GetClientDictionaryString(26803, dataById3.CostMoneyValue, Utils.GetMoneyName((MONEYTYPE)dataById3.CostMoneyType), dataById2.CountMaxList[num2]));
		}
		MessageBoxLogic.OpenOKCancelBox(text, StrDictionary.GetClientDictionaryString(26811), ShowDelScenePointPanel);
	}

	private void CloseMessagePanel()
	{
	}

	/// <summary>
	/// Confirm handler. It picks a boss row by the current scene: scene 610 uses TaiChuGuKuang
	/// rows, ShenMo panel scenes use ShenMo rows, and any other scene uses the first YiLuoZhanJing
	/// row. Groups 18 and 19 go straight to DelScenePoint. Other groups compare held items with the
	/// price and open the item tip when short.
	/// </summary>
	public void ShowDelScenePointPanel()
	{
		Tab_WorldBoss tab_WorldBoss = null;
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 610)
			{
				if (Utils.IsInTaiChuGuKuang(listData[i].SceneID))
				{
					tab_WorldBoss = listData[i];
					break;
				}
			}
			else if (Utils.IsShenMoPanel(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
			{
				if (Utils.IsShenMoPanel(listData[i].SceneID))
				{
					tab_WorldBoss = listData[i];
					break;
				}
			}
			else if (Utils.IsInYiLuoZhanJing(listData[i].SceneID))
			{
				tab_WorldBoss = listData[i];
				break;
			}
		}
		if (tab_WorldBoss == null)
		{
			return;
		}
		int num = 0;
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_WorldBoss.CostItemID);
		int num2 = 0;
		int key = 0;
		if (tab_WorldBoss != null)
		{
			if (tab_WorldBoss.Class / 100 == 11)
			{
				num = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
				key = 7000;
			}
			else if (tab_WorldBoss.Class / 100 == 9)
			{
				num = GetCount(EMissionDataId.EMD_YiLuoZhanJing);
				key = 5000;
			}
			else if (tab_WorldBoss.Class / 100 == 18 || tab_WorldBoss.Class / 100 == 19)
			{
				DelScenePoint(tab_WorldBoss.Id);
				return;
			}
		}
		Tab_PackageUnlock dataById = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(key + num);
		if (dataById != null)
		{
			num2 = dataById.ItemNum;
		}
		if (itemCountByDataId < num2)
		{
			UIManager.ShowUI(UIInfo.TipGotoWorldBoss, TipGotoWorldBossUILogic.OnShowUIWithDel, tab_WorldBoss.Id);
		}
		else
		{
			DelScenePoint(tab_WorldBoss.Id);
		}
	}

	/// <summary>
	/// Checks the price again. When items are short, safe plus gold money must cover MoneyCost for
	/// each missing item. Example: a price of 3 items with 1 held and MoneyCost 50 needs 100. It
	/// then sends the reset request matching the class group.
	/// </summary>
	public void DelScenePoint(int nId)
	{
		UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true, false);
		Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		int num = 0;
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemID);
		int num2 = 0;
		int key = 0;
		if (dataById != null)
		{
			if (dataById.Class / 100 == 11)
			{
				num = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
				key = 7000;
			}
			else if (dataById.Class / 100 == 9)
			{
				num = GetCount(EMissionDataId.EMD_YiLuoZhanJing);
				key = 5000;
			}
		}
		Tab_PackageUnlock dataById2 = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(key + num);
		if (dataById2 != null)
		{
			num2 = dataById2.ItemNum;
		}
		if (itemCountByDataId < num2)
		{
			PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
			int num3 = num2 - itemCountByDataId;
			if (money.GetMoneyByType(MONEYTYPE.MONEYTYPE_SAFE) + money.GetMoneyByType(MONEYTYPE.MONEYTYPE_GOLD) < dataById.MoneyCost * num3)
			{
				MessageTipManager.ShowTips(3103);
				return;
			}
		}
		if (dataById != null)
		{
			if (dataById.Class / 100 == 11)
			{
				CG_ResetShenShiKuangMaiScenePoint cMessage = new CG_ResetShenShiKuangMaiScenePoint();
				NetworkSystem.Instance.SendMessage(cMessage);
			}
			else if (dataById.Class / 100 == 9)
			{
				CG_ResetYiLuoZhanJingScenePoint cMessage2 = new CG_ResetYiLuoZhanJingScenePoint();
				NetworkSystem.Instance.SendMessage(cMessage2);
			}
			else if (dataById.Class / 100 == 18 || dataById.Class / 100 == 19)
			{
				CG_ShenMoJiangYuBuyKillBossTire_Ask cMessage3 = new CG_ShenMoJiangYuBuyKillBossTire_Ask();
				NetworkSystem.Instance.SendMessage(cMessage3);
			}
		}
	}

	/// <summary>
	/// Rebuilds the list from every table row and keeps only rows in the current scene. The i--
	/// makes the element shifted into index i get checked too.
	/// </summary>
	public void ChangeCurSceneWorldBossTabsOnEnterScene()
	{
		m_CurSceneWorldBosTabs.Clear();
		int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
		m_CurSceneWorldBosTabs.AddRange(DataInstance<Tab_WorldBoss>.Instance.ListData);
		for (int i = 0; i < m_CurSceneWorldBosTabs.Count; i++)
		{
			if (m_CurSceneWorldBosTabs[i].SceneID != curSceneClassId)
			{
				m_CurSceneWorldBosTabs.RemoveAt(i);
				i--;
			}
		}
	}

	/// <summary>
	/// TaiChuGuKuang-only variant of ShowDelScenePointPanel. It passes ShenShiKuangMaiDelScenePoint
	/// as the tip panel's OK callback.
	/// </summary>
	public void ShowShenShiKuangMaiDelScenePointPanel()
	{
		Tab_WorldBoss tab_WorldBoss = null;
		List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (Utils.IsInTaiChuGuKuang(listData[i].SceneID))
			{
				tab_WorldBoss = listData[i];
				break;
			}
		}
		if (tab_WorldBoss == null)
		{
			return;
		}
		int count = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_WorldBoss.CostItemID);
		int num = 0;
		Tab_PackageUnlock dataById = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + count);
		if (dataById != null)
		{
			num = dataById.ItemNum;
		}
		if (itemCountByDataId < num)
		{
			UIManager.ShowUI(UIInfo.TipGotoWorldBoss, TipGotoWorldBossUILogic.OnShowUIWithDel, tab_WorldBoss.Id, new TipGotoWorldBossUILogic.OnOkBtnClick(ShenShiKuangMaiDelScenePoint));
		}
		else
		{
			ShenShiKuangMaiDelScenePoint(tab_WorldBoss.Id);
		}
	}

	/// <summary>
	/// Same money check as DelScenePoint, but it always sends the ShenShiKuangMai reset.
	/// </summary>
	public void ShenShiKuangMaiDelScenePoint(int nId)
	{
		UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true, false);
		Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
		if (dataById != null)
		{
			int count = GetCount(EMissionDataId.EMD_ShenShiKuangMai);
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemID);
			int num = 0;
			Tab_PackageUnlock dataById2 = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + count);
			if (dataById2 != null)
			{
				num = dataById2.ItemNum;
			}
			if (itemCountByDataId < num)
			{
				PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
				int num2 = num - itemCountByDataId;
				if (money.GetMoneyByType(MONEYTYPE.MONEYTYPE_SAFE) + money.GetMoneyByType(MONEYTYPE.MONEYTYPE_GOLD) < dataById.MoneyCost * num2)
				{
					MessageTipManager.ShowTips(3103);
					return;
				}
			}
			CG_ResetShenShiKuangMaiScenePoint cMessage = new CG_ResetShenShiKuangMaiScenePoint();
			NetworkSystem.Instance.SendMessage(cMessage);
		}
	}

	/// <summary>
	/// Type 1 removes the id and Type 2 adds it when absent. Any other type changes nothing.
	/// </summary>
	public void SetShenShiBossTime(int Type, int RoleBaseId)
	{
		if (Type == 1)
		{
			m_lShenShiBossTimeList.Remove(RoleBaseId);
		}
		if (Type == 2 && !m_lShenShiBossTimeList.Contains(RoleBaseId))
		{
			m_lShenShiBossTimeList.Add(RoleBaseId);
		}
	}

	/// <summary>
	/// Indices outside the list are ignored.
	/// </summary>
	public void SetShenShiTuTengTimeById(int Index, long Time)
	{
		if (Index >= 0 && Index < m_lShenShiTuTengTimeList.Count)
		{
			m_lShenShiTuTengTimeList[Index] = Time;
		}
	}

	/// <summary>
	/// Scenes 610, 611 and 612 read the list at Index, Index+1 and Index+2 respectively, and
	/// require exactly six entries. Example: Index 2 in scene 612 reads element 4. Returns 0 when
	/// that time has passed or for any other scene; otherwise 1 or 2 depending on the active flag.
	/// </summary>
	public int GetShenShiTuTengStage(int Index)
	{
		long curServerTime = ServerTimeHelper.CurServerTime;
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 610 && ShenShiTuTengTimeList.Count == 6 && ShenShiTuTengTimeList[Index] > curServerTime)
		{
			if (!m_IsTuTengActive)
			{
				return 1;
			}
			return 2;
		}
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 611 && ShenShiTuTengTimeList.Count == 6 && ShenShiTuTengTimeList[Index + 1] > curServerTime)
		{
			if (!m_IsTuTengActive)
			{
				return 1;
			}
			return 2;
		}
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 612 && ShenShiTuTengTimeList.Count == 6 && ShenShiTuTengTimeList[Index + 2] > curServerTime)
		{
			if (!m_IsTuTengActive)
			{
				return 1;
			}
			return 2;
		}
		return 0;
	}

	/// <summary>
	/// Values above 999 are treated as the dictionary id of their own text. Smaller values are
	/// formatted into entry 1672060. A null config gives an empty string.
	/// </summary>
	public string GetWorldBossEquipmentOrder(Tab_WorldBoss vConfig)
	{
		string result = "";
		if (vConfig == null)
		{
			return result;
		}
		if (vConfig.EquipmentOorder > 999)
		{
			result = StrDictionary.GetClientDictionaryString(vConfig.EquipmentOorder);
		}
		else
		{
			result = StrDictionary.GetClientDictionaryString(1672060, vConfig.EquipmentOorder);
		}
		return result;
	}
}
