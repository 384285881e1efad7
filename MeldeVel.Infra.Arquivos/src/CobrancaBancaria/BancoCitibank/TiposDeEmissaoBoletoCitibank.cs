namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    /// <summary>
    /// Values are the two-digit issuance codes written to TipoEmissao; PreencherTipoDeEmissaoBoleto
    /// writes the same codes as literals, not through these constants, so a change here does not
    /// reach the file.
    /// </summary>
    public class TiposDeEmissaoBoletoCitibank
    {
        /// <summary>
        /// Boleto emitido pelo banco sem emissão de nosso número (carteira eletrônica).
        /// </summary>
        public const string BancoImprime = "01"; 
        /// <summary>
        /// O Banco emite o boleto mas o cente deve imprimir.
        /// </summary>
        public const string BancoNaoImprime = "07";
        /// <summary>
        /// Boleto enviado por e-mail sem impressão pelo banco.
        /// </summary>
        public const string BoletoEnviadoEmailSemImpressaoBanco = "08";
        /// <summary>
        /// Boleto enviado por e-mail com impressão pelo banco.
        /// </summary>
        public const string BoletoEnviadoEmailComImpressaoBanco = "09";
        /// <summary>
        /// 4 – Bloquete Flex – emitido pelo serviço do banco sem impressão 
        /// </summary>
        public const string TituloFlexSemImpressaoBanco = "04";
        /// <summary>
        ///  6 – Boleto Flex – emitido pelo serviço do banco com impressão 
        /// </summary>
        public const string TituloFlexComImpressaoBanco = "06";
    }
}
