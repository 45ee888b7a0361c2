// Stand-in for SatCLib (the exchange's order library): only the two enums the order classes use
// (003 FutureOrders/COrderType.cs, COptionType.cs, CFutureOrder.cs). Values follow the order
// tables: OrderTypeID 1 = MKT, 2 = LMT; OptionTypeID 0 = none, 1 = put, else call.
namespace SatCLib
{
    public enum FutureOrderType
    {
        Market = 1,
        Limit = 2
    }

    public enum OptionType
    {
        NULL = 0,
        Put = 1,
        Call = 2
    }
}
