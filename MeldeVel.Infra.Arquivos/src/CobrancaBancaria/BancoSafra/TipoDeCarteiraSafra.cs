namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    /// <summary>
    /// Definição do Tipo de Carteira
    /// </summary>
    public class TipoDeCarteiraSafra
    {
        /// <summary>
        /// Cobrança Simples
        /// </summary>
        public const string CobrancaSimples = "1";

        /// <summary>
        /// Cobrança Vinculada
        /// </summary>
        public const string CobrancaVinculada = "2";

        /// <summary>
        /// Cobrança Caucionada
        /// </summary>
        public const string CobrancaCaucionada = "3";

        /// <summary>
        /// Cobrança Descontada
        /// </summary>
        public const string CobrancaDescontada = "4";

        /// <summary>
        /// Cobrança Vendor
        /// </summary>
        public const string CobrancaVendor = "5";
    }
}
