namespace Obberel.DI.B1.BusinessPartners
{
    /// <summary>The type of a partner's address (AdresType / AddrType): B bill to, S ship to.</summary>
    public enum eAdresType
    {
        atBillTo,
        atShipToBP,
        BillTo = atBillTo,
        atB = atBillTo
    }

    public static class AdresTypeClass
    {
        public static string ToString(eAdresType type) => type == eAdresType.atShipToBP ? "S" : "B";
    }

    public static class CardTypeClass
    {
        public static string ToStringEnum(eCardType type) => type == eCardType.cSupplier ? "S" : type == eCardType.cLid ? "L" : "C";
    }
}
