namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter
{
    /// <summary>
    ///     <para>
    ///         Classe para os tipos de inscricao para o banco Inter
    ///     </para>
    /// </summary>
    public class TipoDeInscricaoBancoInter
    {
        /// <summary>
        /// Two-digit payer inscription codes written into the detail record; "98" is sent when the
        /// payer has none of the listed kinds.
        /// </summary>
        public const string Cpf = "01";
        public const string Cnpj = "02";
        public const string PIS_PASEP = "03";
        public const string NaoTem = "98";
    }
}
