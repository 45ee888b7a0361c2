namespace GalmeVan.FutureMarket
{
    sealed class CContractRelation
    {
        #region 'Singleton effective realization' pattern

        CContractRelation() {
        }

        class GetInsatnce {
            /// <summary>
            /// The CLR type initializer creates this single instance once, thread-safely, before
            /// Instance first returns it.
            /// </summary>
            internal static readonly CContractRelation instance = new CContractRelation();
        }

        public static CContractRelation Instance {
            get {
                return GetInsatnce.instance;
            }
        }

        #endregion

        /// <summary>
        /// Passes the source and the previous and new contract IDs to listeners; does nothing when
        /// none subscribe.
        /// </summary>
        public void ContactChanged(int nSource, long nPrevContractID, long nNewContractID)
        {
            if (evtContactChanged != null && evtContactChanged.GetInvocationList().Length != 0)
            {
                evtContactChanged(nSource, nPrevContractID, nNewContractID);
            }
        }
        public event SelectedContactChangedDelegate evtContactChanged;
    }
}
