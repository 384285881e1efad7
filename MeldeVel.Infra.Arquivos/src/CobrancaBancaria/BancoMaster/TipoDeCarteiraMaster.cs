namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Códigos de tipo de carteira
    /// </summary>
    public class TipoDeCarteiraMaster
    {
        /// <summary>
        /// Cobrança simples
        /// </summary>
        public const string CobrancaSimples = "1";

        /// <summary>
        /// Cobrança vinculada
        /// </summary>
        public const string CobrancaVinculada = "2";

        /// <summary>
        /// Cobrança caucionada
        /// </summary>
        public const string CobrancaCaucionada = "3";

        /// <summary>
        /// Cobrança descontada
        /// </summary>
        public const string CobrancaDescontada = "4";
    }
}
