namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    /// <summary>
    /// Posição 84 – Tipo de Documento:
    /// 1 – Tradicional
    /// 2 – Escritural.
    /// </summary>
    public class TipoDeDocumentoBancoQiSociedade
    {
        /// <summary>
        /// Single character at position 84.
        /// </summary>
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
