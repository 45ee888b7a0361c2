/*
 * Immutable pair of a union id and its display name, both fixed at construction.
 */
namespace UIConfig.Filter
{
    public class CUnionCondition
    {
        private int nUnionId;
        private string strUnionName;

        public CUnionCondition(int nId, string strName)
        {
            nUnionId = nId; 
            strUnionName = strName;
        }

        public int UnionId { get { return nUnionId; } }
        public string UnionName { get { return strUnionName; } }
    }
}
