using System.Collections.Generic;
using Garrevex;

/// <summary>
/// What UIManager needs to open one panel: its id and row of the UI info table (Client/UIInfo.txt),
/// the prefab name and path, the layer type and the display flags. One instance per panel, made
/// from its table row the first time it is asked for and kept; UIManager may change the layer
/// fields of a kept instance (the auto-find-way tip does).
/// </summary>
public class UIPathData
{
    /// <summary>
    /// The layer a panel opens on; the table's Type column. UIManager walks the layers from
    /// TYPE_TOP down to 0.
    /// </summary>
    public enum UIType
    {
        TYPE_BASE = 0,
        TYPE_POP = 1,
        TYPE_STORY = 2,
        TYPE_TIP = 3,
        TYPE_MENUPOP = 4,
        TYPE_MESSAGE = 5,
        TYPE_DEATH = 6,
        TYPE_TOP = 7,
    }

    /// <summary>
    /// Sorting layer names, indexed by (int)UIType, then the extra layers of EUI_LayerType.
    /// </summary>
    public static readonly string[] LayerName =
    {
        "TYPE_BASE",
        "TYPE_POP",
        "TYPE_STORY",
        "TYPE_TIP",
        "TYPE_MENUPOP",
        "TYPE_MESSAGE",
        "TYPE_DEATH",
        "TYPE_TOP",
        "Effect",
    };

    /// <summary>
    /// Panels made so far, by id and by prefab name.
    /// </summary>
    public static Dictionary<int, UIPathData> m_DicUIInfo = new Dictionary<int, UIPathData>();
    public static Dictionary<string, UIPathData> m_DicUIName = new Dictionary<string, UIPathData>();

    public int id;
    public string name;
    public string path;
    public UIType uiType;
    public Tab_UIInfo uiInfo;
    public int nLayer;
    public bool isShowBlurBg;
    public int nAnimationType;
    public bool IsShowJuHua;
    public bool isDestroyOnUnload;
    public bool bFullPanel;
    public bool bOpenUILight;
    public int NoShowSceneId;

    public UIPathData(Tab_UIInfo info)
    {
        uiInfo = info;
        id = info.Id;
        name = info.Name;
        path = info.Path;
        uiType = (UIType)info.Type;
        nLayer = info.Layer;
        isShowBlurBg = info.BlurBg;
        nAnimationType = info.AnimationType;
        IsShowJuHua = info.IsShowJuHua;
        isDestroyOnUnload = info.DestroyOnUnload;
        bFullPanel = info.bFullPanel;
        bOpenUILight = info.OpenUILight;
        NoShowSceneId = info.NoShowSceneId;
    }

    /// <summary>
    /// The panel of a table id; null when the table has no such row.
    /// </summary>
    public static UIPathData GetUIPathData(int nId)
    {
        UIPathData data;
        if (m_DicUIInfo.TryGetValue(nId, out data))
        {
            return data;
        }
        Tab_UIInfo info = DataInstance<Tab_UIInfo>.Instance.GetDataById(nId);
        if (info == null)
        {
            return null;
        }
        return Add(info);
    }

    /// <summary>
    /// The panel whose prefab name is strName; null when no table row has that name.
    /// </summary>
    public static UIPathData GetUIPathData(string strName)
    {
        if (string.IsNullOrEmpty(strName))
        {
            return null;
        }
        UIPathData data;
        if (m_DicUIName.TryGetValue(strName, out data))
        {
            return data;
        }
        foreach (Tab_UIInfo info in DataInstance<Tab_UIInfo>.Instance.GetData().Values)
        {
            if (info.Name == strName)
            {
                return GetUIPathData(info.Id);
            }
        }
        return null;
    }

    private static UIPathData Add(Tab_UIInfo info)
    {
        UIPathData data = new UIPathData(info);
        m_DicUIInfo[data.id] = data;
        if (!string.IsNullOrEmpty(data.name) && !m_DicUIName.ContainsKey(data.name))
        {
            m_DicUIName.Add(data.name, data);
        }
        return data;
    }
}
