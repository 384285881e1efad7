namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Códigos de tipo de documento
    /// </summary>
    public class TipoDeDocumentoMaster
    {
        /// <summary>
        /// Tradicional/Convencional
        /// </summary>
        public const string Tradicional = "1";

        /// <summary>
        /// Escritural/Digital
        /// </summary>
        public const string Escritural = "2";
    }
}
