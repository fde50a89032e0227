namespace Games.GlobeDefine
{
    public enum EEquip_Component
    {
        EEC_Fairy = 0,
    }
}
