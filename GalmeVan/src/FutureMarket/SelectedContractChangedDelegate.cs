namespace GalmeVan.FutureMarket
{
    /// <summary>
    /// Зміна вибраного контракту (CContractRelation.evtContactChanged)
    /// </summary>
    public delegate void SelectedContactChangedDelegate(int nSource, long nPrevContractID, long nNewContractID);
}
