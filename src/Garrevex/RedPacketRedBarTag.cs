namespace Garrevex
{
    /// <summary>
    /// Gift tags, compared with Tab_IapGift2.Type; in order of first use.
    /// </summary>
    public enum RedPacketRedBarTag
    {
        PrivilegeStateTag = 0,
    }
}
