namespace Obberel.DI.B1
{
    public enum eDBObject
    {
        eCompany,
        /// <summary>
        /// The explicit 2 leaves value 1 unnamed, while eCompany defaults to 0.
        /// </summary>
        eBusinessPartner = 2
    };
}
