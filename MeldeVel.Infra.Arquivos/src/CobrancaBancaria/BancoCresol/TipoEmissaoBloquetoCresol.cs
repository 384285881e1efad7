namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    /// <summary>
    /// Tells who distributes the slip: the bank is "1", the client is "2".
    /// </summary>
    public class TipoEmissaoBloquetoCresol
    {
        /// <summary>
        /// Cobrança com emissão de bloqueto efetuada pelo Banco
        /// </summary>
        public const string BancoDistribui = "1";
        /// <summary>
        /// Cobrança com emissão de bloqueto efetuada pelo Cliente
        /// </summary>
        public const string ClienteDistribui = "2";
    }
}
