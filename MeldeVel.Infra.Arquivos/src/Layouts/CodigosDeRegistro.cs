namespace MeldeVel.Infra.Arquivos.Layouts
{
    /// <summary>
    /// Two-digit record codes compared as text. The leading zero of 02 and 03 is significant.
    /// </summary>
    public static class CodigosDeRegistro
    {
        /// <summary>
        /// Código 02 - Entrada Confirmada.
        /// </summary>
        public const string ZERO_DOIS = "02";

        /// <summary>
        /// Código 03 - Entrada Rejeitada V2.1.
        /// </summary>
        public const string ZERO_TRES = "03";

        /// <summary>
        /// Código 51 - Débito Informado.
        /// </summary>
        public const string CINQUETA_E_UM = "51";

        /// <summary>
        /// Código 52 - Credito Informado.
        /// </summary>
        public const string CINQUETA_E_DOIS = "52";

        /// <summary>
        /// Código 99 - Saldo de Abertura.
        /// </summary>
        public const string NOVENTA_E_NOVE = "99";
    }
}
