namespace GalmeVan.FutureMarket
{
    /// <summary>
    /// Зміна вибраного контракту (CContractRelation.evtContractChanged)
    /// </summary>
    public delegate void SelectedContractChangedDelegate(int nSource, long nPrevContractID, long nNewContractID);
}
