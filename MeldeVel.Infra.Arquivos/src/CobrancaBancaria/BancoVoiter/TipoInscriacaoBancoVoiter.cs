namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter
{
    /// <summary>
    /// Payer registration type codes. Cnpj and CnpjZeroDois both stand for a company number, but
    /// one is one character wide and the other two, so pick the one whose width matches the field
    /// being written.
    /// </summary>
    public class TipoInscriacaoBancoVoiter
    {
        /// <summary>
        /// Cpf
        /// </summary>
        public const string Cpf = "1";

        /// <summary>
        /// Cnpj
        /// </summary>
        public const string Cnpj = "2";

        /// <summary>
        /// Não informado
        /// </summary>
        public const string NaoInformado = "0";

        /// <summary>
        /// Cnpj
        /// </summary>
        public const string CnpjZeroDois = "02";
    }
}
