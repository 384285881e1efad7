namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    /// <summary>
    /// Posição 83 – Código da Carteira
    /// 1 – Cobrança simples
    /// 2 – Cobrança vinculada
    /// 3 – Cobrança caucionada
    /// 4 – Cobrança descontada
    /// 5 – Cobrança vendor
    /// </summary>
    public class TipoDeCarteiraBancoQiSociedade
    {
        /// <summary>
        /// Written as a single character at position 83 of the record.
        /// </summary>
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }
}
