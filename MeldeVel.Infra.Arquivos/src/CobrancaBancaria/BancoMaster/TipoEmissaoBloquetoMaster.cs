namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Códigos de tipo de emissão de bloqueto
    /// </summary>
    public class TipoEmissaoBloquetoMaster
    {
        /// <summary>
        /// Banco distribui
        /// </summary>
        public const string BancoDistribui = "1";

        /// <summary>
        /// Cliente distribui
        /// </summary>
        public const string ClienteDistribui = "2";
    }
}
