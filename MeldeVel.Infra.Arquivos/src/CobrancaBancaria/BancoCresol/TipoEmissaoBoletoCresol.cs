namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    /// <summary>
    /// Tells who issues the slip when the bank processes registration: the bank is "1", the client
    /// is "2".
    /// </summary>
    public class TipoEmissaoBoletoCresol
    {
        /// <summary>
        /// Comando de emissão de boleto e processamento de registro efetuado pelo Banco
        /// </summary>
        public const string BancoEmiteEProcessaRegistro = "1";
        /// <summary>
        /// Comando de emissão de boleto efetuado pelo Cliente e processamento de registro efetuado pelo banco
        /// </summary>
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
