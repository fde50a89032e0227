using Games.LogicObj;
using System;
using System.Text;
using Garrevex;

/// <summary>
/// Text from the client string table (Tab_StrDictionary). A row's text is formatted with the
/// caller's arguments ({0}, {1} ...), and references to other rows written as #{id} are replaced
/// by those rows' text. The _WithNameSex forms also put the main player's name where the text
/// says #N. A missing row gives its id in the text, so that the gap shows.
/// </summary>
public static class StrDictionary
{
    private const int MaxReferenceDepth = 4;

    public static string GetClientDictionaryString(int nId, params object[] args)
    {
        return Format(ResolveReferences(GetRowText(nId), 0), args);
    }

    /// <summary>The same for callers that hold the row id as an unsigned number.</summary>
    public static string GetClientDictionaryString(uint nId, params object[] args)
    {
        return GetClientDictionaryString((int)nId, args);
    }

    /// <summary>strKey is a reference such as "#{11006}"; other text is taken as it is.</summary>
    public static string GetClientDictionaryString(string strKey, params object[] args)
    {
        if (string.IsNullOrEmpty(strKey))
        {
            return string.Empty;
        }
        return Format(ResolveReferences(strKey, 0), args);
    }

    public static string GetClientDictionaryString_WithNameSex(int nId, params object[] args)
    {
        return ApplyNameSex(GetClientDictionaryString(nId, args));
    }

    public static string GetClientString_WithNameSex(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        return ApplyNameSex(ResolveReferences(str, 0));
    }

    /// <summary>Text sent by the server: the #{id} references in it are replaced by their rows.</summary>
    public static string GetServerDictionaryFormatString(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        return ResolveReferences(str, 0);
    }

    private static string GetRowText(int nId)
    {
        Tab_StrDictionary row = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nId);
        if (row == null)
        {
            LogModule.WarningLog("StrDictionary: no row " + nId);
            return nId.ToString();
        }
        return row.StrDictionary ?? string.Empty;
    }

    private static string ResolveReferences(string text, int depth)
    {
        if (string.IsNullOrEmpty(text) || depth >= MaxReferenceDepth || text.IndexOf("#{", StringComparison.Ordinal) < 0)
        {
            return text;
        }
        StringBuilder sb = new StringBuilder(text.Length);
        int pos = 0;
        while (pos < text.Length)
        {
            int start = text.IndexOf("#{", pos, StringComparison.Ordinal);
            int end = start < 0 ? -1 : text.IndexOf('}', start + 2);
            int nId;
            if (start < 0 || end < 0)
            {
                sb.Append(text, pos, text.Length - pos);
                break;
            }
            sb.Append(text, pos, start - pos);
            if (int.TryParse(text.Substring(start + 2, end - start - 2), out nId))
            {
                sb.Append(ResolveReferences(GetRowText(nId), depth + 1));
            }
            else
            {
                sb.Append(text, start, end - start + 1);
            }
            pos = end + 1;
        }
        return sb.ToString();
    }

    private static string Format(string text, object[] args)
    {
        if (string.IsNullOrEmpty(text) || args == null || args.Length == 0)
        {
            return text;
        }
        try
        {
            return string.Format(text, args);
        }
        catch (FormatException)
        {
            LogModule.WarningLog("StrDictionary: cannot format \"" + text + "\"");
            return text;
        }
    }

    private static string ApplyNameSex(string text)
    {
        if (string.IsNullOrEmpty(text) || text.IndexOf("#N", StringComparison.Ordinal) < 0)
        {
            return text;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        string name = mainPlayer != null ? mainPlayer.BaseAttr.RoleName : string.Empty;
        return text.Replace("#N", name);
    }
}
