namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Códigos de tipo de inscrição
    /// </summary>
    public class TipoInscriacaoBancoMaster
    {
        /// <summary>
        /// Não informado
        /// </summary>
        public const string NaoInformado = "0";

        /// <summary>
        /// CPF
        /// </summary>
        public const string Cpf = "1";

        /// <summary>
        /// CNPJ
        /// </summary>
        public const string Cnpj = "2";

        /// <summary>
        /// PIS/PASEP
        /// </summary>
        public const string PisPasep = "3";

        /// <summary>
        /// Outros
        /// </summary>
        public const string Outros = "9";
    }
}
