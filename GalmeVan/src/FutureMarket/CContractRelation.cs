/*
 * Relays contract-change notifications through one shared instance: callers pass a source code
 * with the previous and new contract IDs to ContractChanged, which raises evtContractChanged for
 * subscribers.
 */
namespace GalmeVan.FutureMarket
{
    sealed class CContractRelation
    {
        #region 'Singleton effective realization' pattern

        CContractRelation() {
        }

        class GetInstance {
            internal static readonly CContractRelation instance = new CContractRelation();
        }

        public static CContractRelation Instance {
            get {
                return GetInstance.instance;
            }
        }

        #endregion

        public void ContractChanged(int nSource, long nPrevContractID, long nNewContractID)
        {
            // A null event means nobody has subscribed, so the call does nothing instead of
            // throwing.
            if (evtContractChanged != null && evtContractChanged.GetInvocationList().Length != 0)
            {
                evtContractChanged(nSource, nPrevContractID, nNewContractID);
            }
        }
        public event SelectedContractChangedDelegate evtContractChanged;
    }
}
