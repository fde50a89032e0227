/*
 * Holds the opened emotion class ids; Init replaces the list, and AddEmotionClass appends the ones
 * the server announces.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 已开启的表情分类（Tab_EmotionClass 的 id），登录时由 GC_UserBaseData 填充
/// </summary>
public class EmotionData
{
    private List<int> m_ActiveClassList = new List<int>();

    public void Init(WELTATROEmotionData vData)
    {
        // Cleared first, so a null vData leaves no class open.
        m_ActiveClassList.Clear();
        if (vData != null)
        {
            m_ActiveClassList.AddRange(vData.EmotionList);
        }
    }

    /// <summary>
    /// 新开启一个表情分类（服务器通知）
    /// </summary>
    public void AddEmotionClass(int nClassId)
    {
        // Skipping ids already held keeps each class once when a notice repeats.
        if (!m_ActiveClassList.Contains(nClassId))
        {
            m_ActiveClassList.Add(nClassId);
        }
    }

    /// <summary>
    /// 该表情分类是否已开启
    /// </summary>
    public bool IsEmotionClassActive(int nClassId)
    {
        return m_ActiveClassList.Contains(nClassId);
    }
}
