namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    /// <summary>
    /// Posição 82 – Tipo de Impressão 
    /// 1 – Banco emite e processa o registro 
    /// 2 – Cliente emite e Banco somente processa o registro. 
    /// </summary>
    public class TipoEmissaoBoletoBancoQiSociedade
    {
        /// <summary>
        /// Single character at position 82. It decides who prints the slip.
        /// </summary>
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
