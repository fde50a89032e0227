using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The floating numbers over characters (damage, heals, criticals ...) under the scene's
/// "DamageBoard Root": each board is a label that rises for a short time and then goes back
/// to a pool kept per board type.
/// </summary>
public class DamageBoardManager : ComponentBase
{
    /// <summary>Seconds a board stays up.</summary>
    private const float BOARD_LIFE = 1.2f;
    /// <summary>Height a board rises over its life.</summary>
    private const float BOARD_RISE = 1.5f;
    /// <summary>Boards made ahead for each type when the scene preloads.</summary>
    private const int PRELOAD_COUNT = 5;

    private class Board
    {
        public GameObject Obj;
        public UILabel Label;
        public int Type;
        public Vector3 StartPos;
        public float StartTime;
    }

    /// <summary>Free boards by type, kept across scenes until cleared.</summary>
    private static readonly Dictionary<int, Stack<Board>> s_FreeBoards = new Dictionary<int, Stack<Board>>();
    private static readonly List<int> s_PreloadTypes = new List<int>();
    private readonly List<Board> m_ActiveBoards = new List<Board>();

    /// <summary>Drops the pooled boards (scene change, back to login).</summary>
    public static void ClearDamageDictionary()
    {
        foreach (Stack<Board> stack in s_FreeBoards.Values)
        {
            while (stack.Count > 0)
            {
                Board board = stack.Pop();
                if (board.Obj != null)
                {
                    Object.Destroy(board.Obj);
                }
            }
        }
        s_FreeBoards.Clear();
    }

    /// <summary>Marks every board type to be made ahead when the next board root starts.</summary>
    public static void PreloadDamageBoard()
    {
        s_PreloadTypes.Clear();
        foreach (Games.GlobeDefine.GameDefine_Globe.DAMAGEBOARD_TYPE type in Enum.GetValues(typeof(Games.GlobeDefine.GameDefine_Globe.DAMAGEBOARD_TYPE)))
        {
            s_PreloadTypes.Add((int)type);
        }
    }

    public override void Awake()
    {
        for (int i = 0; i < s_PreloadTypes.Count; i++)
        {
            Stack<Board> stack = GetFreeStack(s_PreloadTypes[i]);
            while (stack.Count < PRELOAD_COUNT)
            {
                Board board = NewBoard(s_PreloadTypes[i]);
                board.Obj.SetActive(false);
                stack.Push(board);
            }
        }
    }

    private static Stack<Board> GetFreeStack(int nType)
    {
        Stack<Board> stack;
        if (!s_FreeBoards.TryGetValue(nType, out stack))
        {
            stack = new Stack<Board>();
            s_FreeBoards[nType] = stack;
        }
        return stack;
    }

    private Board NewBoard(int nType)
    {
        Board board = new Board();
        board.Type = nType;
        board.Obj = new GameObject("DamageBoard_" + nType);
        if (gameObject != null)
        {
            board.Obj.transform.SetParent(gameObject.transform, false);
        }
        board.Label = board.Obj.AddComponent<UILabel>();
        return board;
    }

    /// <summary>Shows strText at the world position; bMainPlayer for boards over the main player.</summary>
    public void ShowDamageBoard(int nType, string strText, Vector3 worldPos, bool bMainPlayer)
    {
        Stack<Board> stack = GetFreeStack(nType);
        Board board = null;
        while (stack.Count > 0 && (board == null || board.Obj == null))
        {
            board = stack.Pop();
        }
        if (board == null || board.Obj == null)
        {
            board = NewBoard(nType);
        }
        board.StartPos = worldPos;
        board.StartTime = Time.time;
        board.Obj.transform.position = worldPos;
        board.Obj.name = (bMainPlayer ? "DamageBoard_Self_" : "DamageBoard_") + nType;
        if (board.Label != null)
        {
            board.Label.text = strText;
        }
        board.Obj.SetActive(true);
        m_ActiveBoards.Add(board);
    }

    /// <summary>Raises the boards (GameManager's update).</summary>
    public void update()
    {
        float now = Time.time;
        for (int i = 0; i < m_ActiveBoards.Count; i++)
        {
            Board board = m_ActiveBoards[i];
            if (board.Obj == null)
            {
                continue;
            }
            float t = Mathf.Clamp01((now - board.StartTime) / BOARD_LIFE);
            board.Obj.transform.position = board.StartPos + Vector3.up * (BOARD_RISE * t);
        }
    }

    /// <summary>Puts the boards whose time is over back into their pools.</summary>
    public void LateUpdate()
    {
        float now = Time.time;
        for (int i = m_ActiveBoards.Count - 1; i >= 0; i--)
        {
            Board board = m_ActiveBoards[i];
            if (board.Obj != null && now - board.StartTime < BOARD_LIFE)
            {
                continue;
            }
            m_ActiveBoards.RemoveAt(i);
            if (board.Obj != null)
            {
                board.Obj.SetActive(false);
                GetFreeStack(board.Type).Push(board);
            }
        }
    }

    public override void OnDestroy()
    {
        for (int i = 0; i < m_ActiveBoards.Count; i++)
        {
            if (m_ActiveBoards[i].Obj != null)
            {
                Object.Destroy(m_ActiveBoards[i].Obj);
            }
        }
        m_ActiveBoards.Clear();
    }
}
