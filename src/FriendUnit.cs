/*
 * Holds one friend's profile, and friends compare by Guid alone. One constructor copies from a
 * server WELTATROFriendUnit through InitData, which can be called again to refresh an instance in
 * place. The other constructor reads a LitJson object whose keys must match the ones read here
 * exactly. Neither path sets IsSelect or IsHaveNoReadMsg, so both start as false.
 */
using System;
using Garrevex;
using LitJson;

/// <summary>
/// Friend record filled either from a server WELTATROFriendUnit or from a saved JSON object. Both paths
/// set the same properties.
/// </summary>
public class FriendUnit
{
    public int Group { set; get; }
    public int Type { set; get; }
    public int FriendPoint { set; get; }
    public long Guid { set; get; }
    public int Level { set; get; }
    public int Menpai { set; get; }
    public string Name { set; get; }
    public int Portrait { set; get; }
    public long GulidId { set; get; }
    public bool IsOnline { set; get; }
    public bool IsSelect { set; get; }
    public int ObjId { set; get; }
    public bool IsHaveNoReadMsg { set; get; }
    public bool IsVerif { set; get; }
    public string GuildName { set; get; }
    public int RealmLvl { set; get; }
    public int Sex { set; get; }

    public FriendUnit(WELTATROFriendUnit vWeltatroFriendUnit)
    {
        InitData(vWeltatroFriendUnit);
    }

    /// <summary>
    /// Most fields are read from the nested Member, so Member must not be null.
    /// </summary>
    public void InitData(WELTATROFriendUnit vWeltatroFriendUnit)
    {
        Group = vWeltatroFriendUnit.Group;
        Type = vWeltatroFriendUnit.Type;
        FriendPoint = vWeltatroFriendUnit.FriendPoint;
        Guid = vWeltatroFriendUnit.Member.Guid;
        Level = vWeltatroFriendUnit.Member.Level;
        Menpai = vWeltatroFriendUnit.Member.Menpai;
        Name = vWeltatroFriendUnit.Member.Name;
        Portrait = vWeltatroFriendUnit.Member.Portrait;
        GulidId = vWeltatroFriendUnit.Member.GuildId;
        IsOnline = vWeltatroFriendUnit.Member.isOnline;
        ObjId = vWeltatroFriendUnit.Member.ObjId;
        IsVerif = vWeltatroFriendUnit.IsVerif;
        GuildName = vWeltatroFriendUnit.Member.Guildname;
        RealmLvl = vWeltatroFriendUnit.Member.ReamlLevel;
        Sex = vWeltatroFriendUnit.Member.Sex;
    }

    /// <summary>
    /// Every key read unconditionally must exist and hold text Convert accepts, e.g. "12" for
    /// numbers and "True" or "false" for flags; otherwise the exception escapes the constructor.
    /// </summary>
    public FriendUnit(JsonData vData)
    {
        Group = Convert.ToInt32(vData["Group"].ToString());
        Type = Convert.ToInt32(vData["Type"].ToString());
        FriendPoint = Convert.ToInt32(vData["FriendPoint"].ToString());
        Guid = Convert.ToInt64(vData["Guid"].ToString());
        Level = Convert.ToInt32(vData["Level"].ToString());
        Menpai = Convert.ToInt32(vData["MenPai"].ToString());
        Name = vData["Name"].ToString();
        Portrait = Convert.ToInt32(vData["Portrait"].ToString());
        GulidId = Convert.ToInt64(vData["GulidId"].ToString());
        IsOnline = Convert.ToBoolean(vData["IsOnLine"].ToString());
        ObjId = Convert.ToInt32(vData["ObjId"].ToString());
        IsVerif = Convert.ToBoolean(vData["IsVerrf"].ToString());

        // Presence is tested by searching the serialized text for the key name, and without it the
        // level defaults to 1.
        if (vData.ToJson().Contains("RealmLvl"))
        {
            RealmLvl = Convert.ToInt32(vData["RealmLvl"].ToString());
        }
        else
        {
            RealmLvl = 1;
        }
        // A GuildName stored as JSON null becomes an empty string.
        if (vData["GuildName"] != null)
        {
            GuildName = vData["GuildName"].ToString();
        }
        else
        {
            GuildName = string.Empty;
        }
        // Without this key Sex stays 0.
        if (vData.ToJson().Contains("Sex"))
        {
            Sex = Convert.ToInt32(vData["Sex"].ToString());
        }
    }

    /// <summary>
    /// The runtime types must match exactly, and then only Guid is compared. Two records with
    /// different names but the same Guid are equal, and GetHashCode uses the same Guid, so lists
    /// and hashed collections agree.
    /// </summary>
    public override bool Equals(Object obj)
    {
        if (obj == null || GetType() != obj.GetType())
            return false;

        return Guid == ((FriendUnit)obj).Guid;
    }
    public override int GetHashCode()
    {
        return Guid.GetHashCode();
    }
}
