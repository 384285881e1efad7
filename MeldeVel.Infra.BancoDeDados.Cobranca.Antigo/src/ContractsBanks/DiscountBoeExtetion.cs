namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Extensão para o enum
    /// </summary>
    public static class DiscountBoeExtetion
    {
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.None"/>
        /// </summary>
        public static bool IsNone(this DiscountBoeModeEnum discountBoeMode)
        {
            // Each check compares against a single enum member, with no mapping in between.
            return discountBoeMode == DiscountBoeModeEnum.None;
        }
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.Fixed"/>
        /// </summary>
        public static bool IsFixed(this DiscountBoeModeEnum discountBoeMode)
        {
            return discountBoeMode == DiscountBoeModeEnum.Fixed;
        }
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.Partner"/>
        /// </summary>
        public static bool IsFromPartner(this DiscountBoeModeEnum discountBoeMode)
        {
            return discountBoeMode == DiscountBoeModeEnum.Partner;
        }
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.PayTerm"/>
        /// </summary>
        public static bool IsPayTerm(this DiscountBoeModeEnum discountBoeMode)
        {
            return discountBoeMode == DiscountBoeModeEnum.PayTerm;
        }
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.DocumentField"/>
        /// </summary>
        public static bool IsFromDocumentField(this DiscountBoeModeEnum discountBoeMode)
        {
            return discountBoeMode == DiscountBoeModeEnum.DocumentField;
        }
        /// <summary>
        /// <see cref="DiscountBoeModeEnum.InstallField"/>
        /// </summary>
        public static bool IsFromInsatellmentField(this DiscountBoeModeEnum discountBoeMode)
        {
            return discountBoeMode == DiscountBoeModeEnum.InstallField;
        }

        /// <summary>
        /// Verifica se tem de ter o nome do campo
        /// </summary>
        public static bool HaveToFieldName(this DiscountBoeModeEnum discountBoeMode)
        {
            // Only the two field-based modes need a field name; every other mode returns false.
            return IsFromDocumentField(discountBoeMode) || IsFromInsatellmentField(discountBoeMode);
        }

        /// <summary>
        /// Verifica se tem que percentual
        /// </summary>
        public static bool HaveToPercent(this DiscountBoeModeEnum discountBoeMode)
        {
            // Only the fixed mode needs a percent entered on the contract; Partner and PayTerm
            // read it from other records.
            return IsFixed(discountBoeMode);
        }


        /// <summary>
        /// <see cref="DiscountBoeModeEnum.WhenCreate"/>
        /// </summary>
        public static bool ByHand(this DiscountBoeModeEnum discountBoeMode)
        {
            // The percent is chosen when the boleto is created rather than being set up
            // beforehand.
            return discountBoeMode == DiscountBoeModeEnum.WhenCreate;
        }
    }
}
