namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    /// <summary>
    /// Tipo de Documento - Informar o Tipo de Documento 
    /// </summary>
    public class TipoDocumentoBancoSafra
    {
        /// <summary>
        /// Cobrança Tradicional PDF
        /// </summary>
        public const string Tradicional = "1";

        /// <summary>
        /// Cobrança Escritural TXT
        /// </summary>
        public const string Escritural = "2";
    }
}
