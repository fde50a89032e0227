namespace Games.GlobeDefine
{
    public enum EEquip_Component
    {
        // The guardian slot: the ladder page's guardian swap reads the worn guardian at component 10.
        EEC_Fairy = 10,
    }
}
