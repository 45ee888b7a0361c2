using System;
using System.Runtime.Serialization;

namespace GalmeVan.IFuture
{
    /// <summary>
    /// The broker's futures limit (FrmMoneyLimit, FutureLimitControl).
    /// </summary>
    [DataContract]
    public class CFutureLimit
    {
        [DataMember] public DateTime OnDate { get; set; }
        [DataMember] public decimal RfsLimit { get; set; }
        [DataMember] public decimal AddLimit { get; set; }
        [DataMember] public decimal StartLimit { get; set; }
        [DataMember] public decimal ClearingSum { get; set; }
        [DataMember] public decimal BlockSum { get; set; }
        [DataMember] public decimal NeededSum { get; set; }
        [DataMember] public decimal RequeriedAddLmtSum { get; set; }
        [DataMember] public decimal AddLmtRest { get; set; }

        /// <summary>
        /// Copies every DataMember into this instance in place, so the reference callers hold stays
        /// the same. A null source leaves all values unchanged.
        /// </summary>
        public void UpdateValues(CFutureLimit cSrc)
        {
            if (cSrc == null)
                return;
            OnDate = cSrc.OnDate;
            RfsLimit = cSrc.RfsLimit;
            AddLimit = cSrc.AddLimit;
            StartLimit = cSrc.StartLimit;
            ClearingSum = cSrc.ClearingSum;
            BlockSum = cSrc.BlockSum;
            NeededSum = cSrc.NeededSum;
            RequeriedAddLmtSum = cSrc.RequeriedAddLmtSum;
            AddLmtRest = cSrc.AddLmtRest;
        }
    }
}
