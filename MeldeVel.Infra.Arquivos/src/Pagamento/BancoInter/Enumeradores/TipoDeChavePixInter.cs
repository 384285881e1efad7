namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.Enumeradores
{
    /// <summary>
    /// Two-digit PIX key type codes with leading zeros.
    /// </summary>
    public static class TipoDeChavePixInter
    {

        /// <summary>
        /// Chave PIX do tipo CELULAR
        /// </summary>
        public const string TipoChaveCelular = "01";

        /// <summary>
        /// Chave PIX do tipo EMAIL
        /// </summary>
        public const string TipoChaveEmail = "02";

        /// <summary>
        /// Chave PIX do tipo CPF ou CNPJ
        /// </summary>
        public const string TipoChaveCpfCnpj = "03";

        /// <summary>
        /// Chave PIX do tipo ALEATORIA
        /// </summary>
        public const string TipoChaveAleatoria = "04";

        /// <summary>
        /// Chave PIX dados bancários
        /// </summary>
        public const string DadosBancarios = "05";
    }
}
